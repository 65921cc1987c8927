/*
 * Draws ruler tick marks and rectangular outline strokes into a WPF DrawingContext, as part of the
 * static partial DrawClass. Rect_DrawRulerRect spaces large, small and optional middle ticks along
 * one edge of an area. It strokes them as one GeometryGroup with pixel-snapping guidelines and
 * returns that group. DrawOutlineLine strokes a rectangle after pushing a clip from
 * CreateOutlineStyle, which places OutlineMaskingGroup frames to split one thick stroke into two
 * or three parallel lines. It also writes new rectangles into the three RectangleGeometry objects
 * the caller passes, and every Push on the context is matched by a Pop.
 */
using System;
using System.Collections.Generic;
using sydetro;
using sydetro.Base;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using LibrarySolution;

namespace LibrarySolution
{
    public static partial class DrawClass
    {
        /// <summary>
        /// Row/column modes whose later members are aliases of the first four values, so
        /// HeaderAndRow and ColRowHeader both equal Row (2) and compare equal to it.
        /// </summary>
        public enum DataTableRowColumnMode
        {
            RowCol = 0,
            Col = 1,
            Row = 2,
            None = 3,
            ColumnAndRow = RowCol,
            HeaderAndColumn = Col,
            HeaderAndRow = Row,
            RowAndColumn = RowCol,
            ColRow = RowCol,
            ColRowHeader = Row,
            Head = None
        }

        /// <summary>
        /// Two hatch modes: rectangle (0) and line (1).
        /// </summary>
        public enum HatchMode
        {
            HT_RECTANGLE = 0,
            HT_LINE = 1
        }

        #region :  3.  Rect
        
        /// <summary>
        /// Rect - Draw Ruler
        /// </summary>
        /// <param name="Area">Rect Area</param>
        /// <param name="gr">Drawing Graphics</param>
        /// <param name="Data">Setting Data</param>
        public static GeometryGroup Rect_DrawRulerRect(Rect Area, DrawingContext gr, RulerSetting Data, bool isCliping)
        {
            // geo collects one LineGeometry per tick. It is both stroked on gr and returned, so
            // the caller receives the same geometry that was drawn.
            GeometryGroup geo = new GeometryGroup();

            // [Line 그리기 Value]
            double move = 0;
            double a = 0;
            double aa = 0;
            double b = 0;
            double bb = 0;
            double bmid = 0;
            double x = 0;
            double y = 0;
            double length = 0;
            // Total tick count is the LargeNum large ticks plus SmallNum small ticks in each of
            // the LargeNum-1 gaps. With LargeNum 3 and SmallNum 4 this is 3 + 2*4 = 11 ticks, with
            // large ticks at indices 0, 5 and 10.
            int Length = (int)Data.LargeNum + (((int)Data.LargeNum - 1) * (int)Data.SmallNum);

            uint midnum = 0;
            int midnumm = 0;
            bool dual = false;
            // Middle ticks exist only when SmallNum is odd, so that one small tick sits exactly
            // halfway between two large ones; with an even count every in-between tick stays
            // small.
            if (Data.SmallNum % 2 != 0 && Data.isMiddleLine)
            {
                dual = true;
                midnum = Data.LargeNum - 1;

                for (int i = 0; i <= Data.SmallNum; i++)
                {
                    midnumm = i + 1;
                    // Stops at the first i where 2i+1 is a multiple of SmallNum, which yields
                    // midnumm = (SmallNum+1)/2, half the group size SmallNum+1. For SmallNum 3 it
                    // stops at i=1, so midnumm is 2, and multiples of 2 alternate between large
                    // ticks (0, 4, 8) and middle ticks (2, 6); for SmallNum 1 midnumm is 1 and
                    // every in-between tick becomes a middle tick.
                    if ((2 * i + 1) % Data.SmallNum == 0)
                    {
                        break;
                    }
                }
            }
            else
            {
                dual = false;
                midnum = 0;
            }

            // The ruler runs along the width for Top and Bottom and along the height for Left and
            // Right.
            if (Data.StartPosition == RullerPosition.Top || Data.StartPosition == RullerPosition.Bottom)
                length = Area.Width;
            else
                length = Area.Height;


            // Gap between neighbouring ticks is the full length split into Length-1 gaps, scaled
            // by SpaceRate as a percentage. A 200-wide area with 11 ticks and SpaceRate 100 gives
            // 20 per gap, so the last tick lands on the far edge; SpaceRate 50 gives 10 and the
            // ticks cover only half the edge.
            move = length / (Length - 1) * ((float)Data.SpaceRate / (float)100);

            // Large tick length a and small tick length aa are percentages of the side across the
            // ruler: the height for Top and Bottom, the width for Left and Right.
            if (Data.StartPosition == RullerPosition.Top || Data.StartPosition == RullerPosition.Bottom)
            {
                a = Area.Height * ((float)Data.LengthRate / (float)100);
                aa = Area.Height * ((float)Data.SmallLengthRate / (float)100);
            }
            else
            {
                a = Area.Width * ((float)Data.LengthRate / (float)100);
                aa = Area.Width * ((float)Data.SmallLengthRate / (float)100);
            }


            // Sets the start point and tick direction per edge. Top and Left start at the top-left
            // corner with positive lengths. Bottom starts at the bottom-left and Right at the
            // top-right with negated lengths, so their ticks grow back into the area.
            switch (Data.StartPosition)
            {
                case RullerPosition.Top:
                    x = Area.Left;
                    y = Area.Top;
                    b = a;
                    bb = aa;
                    // Middle tick length is halfway between small and large: a 20 and aa 10 give
                    // bmid = 10 + 5 = 15.
                    bmid = bb + Math.Abs(b - bb) / 2;
                    break;
                case RullerPosition.Bottom:
                    x = Area.Left;
                    y = Area.Bottom;
                    b = -a;
                    bb = -aa;
                    // Same midpoint with a negative sign, here and for Right: b -20 and bb -10
                    // give -|10 + 5| = -15, pointing the same way as the other ticks of this edge.
                    bmid = -Math.Abs(-bb + Math.Abs(b - bb) / 2);
                    break;
                case RullerPosition.Left:
                    y = Area.Top;
                    x = Area.Left;
                    b = a;
                    bb = aa;
                    bmid = bb + Math.Abs(b - bb) / 2;
                    break;
                case RullerPosition.Right:
                    y = Area.Top;
                    x = Area.Right;
                    b = -a;
                    bb = -aa;
                    bmid = -Math.Abs(-bb + Math.Abs(b - bb) / 2);
                    break;
            }

            Point p1 = new Point();
            Point p2 = new Point();

            // Flat list of endpoints, where each tick adds its base point on the edge and then its
            // tip, so entries 2k and 2k+1 always form one tick.
            List<Point> a_P = new List<Point>();

            for (int i = 0; i < Length; i++)
            {
                double mo = move * i;
                // Without middle ticks, each index that is a multiple of SmallNum+1 gets the large
                // length and every other index the small length; the else branch adds the
                // middle-tick case.
                if (Data.SmallNum % 2 == 0 || dual == false)
                {
                    if (i % (Data.SmallNum + 1) == 0)
                    {
                        if (Data.StartPosition == RullerPosition.Top || Data.StartPosition == RullerPosition.Bottom)
                        {
                            p1 = new Point(x + mo, y);
                            p2 = new Point(x + mo, y + b);
                        }
                        else
                        {
                            p1 = new Point(x, y + mo);
                            p2 = new Point(x + b, y + mo);
                        }

                    }
                    else
                    {
                        if (Data.StartPosition == RullerPosition.Top || Data.StartPosition == RullerPosition.Bottom)
                        {
                            p1 = new Point(x + mo, y);
                            p2 = new Point(x + mo, y + bb);
                        }
                        else
                        {
                            p1 = new Point(x, y + mo);
                            p2 = new Point(x + bb, y + mo);
                        }

                    }
                }
                else
                {
                    if (i % (Data.SmallNum + 1) == 0)
                    {
                        if (Data.StartPosition == RullerPosition.Top || Data.StartPosition == RullerPosition.Bottom)
                        {
                            p1 = new Point(x + mo, y);
                            p2 = new Point(x + mo, y + b);
                        }
                        else
                        {
                            p1 = new Point(x, y + mo);
                            p2 = new Point(x + b, y + mo);
                        }

                    }
                    else
                    {
                        // Because midnumm is half of SmallNum+1, an in-between index divisible by
                        // midnumm is exactly the centre of its gap. The four edge branches differ
                        // only in axis, since bmid already carries the sign.
                        if (i % midnumm == 0)
                        {
                            if (Data.StartPosition == RullerPosition.Top)
                            {
                                p1 = new Point(x + mo, y);
                                p2 = new Point(x + mo, y + bmid);
                            }
                            else if (Data.StartPosition == RullerPosition.Bottom)
                            {
                                p1 = new Point(x + mo, y);
                                p2 = new Point(x + mo, y + bmid);
                            }
                            else if (Data.StartPosition == RullerPosition.Left)
                            {
                                p1 = new Point(x, y + mo);
                                p2 = new Point(x + bmid, y + mo);
                            }
                            else if (Data.StartPosition == RullerPosition.Right)
                            {
                                p1 = new Point(x, y + mo);
                                p2 = new Point(x + bmid, y + mo);
                            }
                        }
                        else
                        {
                            if (Data.StartPosition == RullerPosition.Top || Data.StartPosition == RullerPosition.Bottom)
                            {
                                p1 = new Point(x + mo, y);
                                p2 = new Point(x + mo, y + bb);
                            }
                            else
                            {
                                p1 = new Point(x, y + mo);
                                p2 = new Point(x + bb, y + mo);
                            }

                        }
                    }
                }

                a_P.Add(p1);
                a_P.Add(p2);
            }


            // Freezing makes the pen, and each LineGeometry below, read-only once created.
            Pen pen = new Pen(Data.LineColor.ToSolidColorBrush(0), Data.LineThickness);
            if (pen.CanFreeze) pen.Freeze();
            // Each guideline sits half a line thickness past an endpoint coordinate, so the
            // strokes snap to device pixels instead of blurring across two.
            double half = (float)Data.LineThickness / (float)2;
            GuidelineSet guidelineSet = new GuidelineSet();

            // When isCliping is set, ticks that run past Area (for example when SpaceRate exceeds
            // 100) are cut at its border; the matching Pop runs only under the same condition.
            if (isCliping) gr.PushClip(new RectangleGeometry(Area));
            
            // Steps two entries at a time to read each tick's base and tip; a_P always holds an
            // even count, so i+1 stays in range.
            for (int i = 0; i < a_P.Count - 1; i = i + 2)
            {
                Point p_s = new Point();
                Point p_e = new Point();

                p_s = a_P[i];
                p_e = a_P[i + 1];

                LineGeometry lineg = new LineGeometry(p_s, p_e);
                if (lineg.CanFreeze) lineg.Freeze();
                geo.Children.Add(lineg);
                guidelineSet.GuidelinesX.Add((double)p_s.X + half);
                guidelineSet.GuidelinesY.Add((double)p_s.Y + half);
                guidelineSet.GuidelinesX.Add((double)p_e.X + half);
                guidelineSet.GuidelinesY.Add((double)p_e.Y + half);
            }
            // The guideline set is pushed after all ticks are collected, then the whole group is
            // stroked in one DrawGeometry call with no fill.
            gr.PushGuidelineSet(guidelineSet);
            gr.DrawGeometry(null, pen, geo);
            // Pops run in reverse order of the pushes: first the guideline set, then the clip if
            // one was pushed.
            gr.Pop();
            if (isCliping) gr.Pop();

            return geo;
        }
        #endregion

        
        #region DRAW Outline
        
        /// <summary>
        /// Strokes the outline of InternalRenderSize when line.LineUse is true and does nothing
        /// otherwise. Afterwards the caller's three RectangleGeometry objects hold the main, outer
        /// and inner rectangles.
        /// </summary>
        public static void DrawOutlineLine(LineSetting line, System.Windows.Media.DrawingContext gr, Rect InternalRenderSize, RectangleGeometry OutLine_GeoRect, RectangleGeometry OutLine_GeoRectin, RectangleGeometry OutLine_GeoRectout, double OutLineMargin)
        {
            if (line.LineUse == true)
            {
                Pen OutlinePen = SETLineStyle(line.LineColor.ToSolidColorBrush(0), line.LineThickness, line.LineDash, false);
                // The main stroke is centred on this rectangle's edges, so it extends half of
                // LineThickness to each side.
                OutLine_GeoRect.Rect = InternalRenderSize;

                // Outer rectangle, grown on every side by half the line thickness plus half the
                // margin. With thickness 4 and margin 2 the offset is 3, so a stroke of width 2 on
                // it covers 2 to 4 outside the edge, just beyond the main stroke's outer side.
                OutLine_GeoRectout.Rect = new Rect(new Point(OutLine_GeoRect.Rect.TopLeft.X - (line.LineThickness / (double)2) - OutLineMargin / (double)2, OutLine_GeoRect.Rect.TopLeft.Y - (line.LineThickness / (double)2) - OutLineMargin / (double)2), new Point(OutLine_GeoRect.Rect.BottomRight.X + (line.LineThickness / (double)2) + OutLineMargin / (double)2, OutLine_GeoRect.Rect.BottomRight.Y + (line.LineThickness / (double)2) + OutLineMargin / (double)2));
                // Inner rectangle, shrunk by the same offset, so its margin-wide stroke lies just
                // inside the main stroke's inner side.
                OutLine_GeoRectin.Rect = new Rect(new Point(OutLine_GeoRect.Rect.TopLeft.X + ((double)line.LineThickness / (double)2) + OutLineMargin / (double)2, OutLine_GeoRect.Rect.TopLeft.Y + (line.LineThickness / (double)2) + OutLineMargin / (double)2), new Point(OutLine_GeoRect.Rect.BottomRight.X - (line.LineThickness / (double)2) - OutLineMargin / (double)2, OutLine_GeoRect.Rect.BottomRight.Y - (line.LineThickness / (double)2) - OutLineMargin / (double)2));
                // The clip comes from CreateOutlineStyle, whose frames sit over chosen parts of
                // the thick stroke; for SingleLine it yields null.
                gr.PushClip(CreateOutlineStyle(line, InternalRenderSize, OutLineMargin));
                var guidelineSet = new GuidelineSet();
                // Guidelines on all four edges are offset by half the pen thickness, matching the
                // ruler's pixel snapping.
                guidelineSet.GuidelinesX.Add(OutLine_GeoRect.Rect.Left + OutlinePen.Thickness / 2);
                guidelineSet.GuidelinesX.Add(OutLine_GeoRect.Rect.Right + OutlinePen.Thickness / 2);
                guidelineSet.GuidelinesY.Add(OutLine_GeoRect.Rect.Top + OutlinePen.Thickness / 2);
                guidelineSet.GuidelinesY.Add(OutLine_GeoRect.Rect.Bottom + OutlinePen.Thickness / 2);
                gr.PushGuidelineSet(guidelineSet);
                gr.DrawGeometry(null, OutlinePen, OutLine_GeoRect);
                // Both extra rectangles are stroked with transparent pens of width OutLineMargin,
                // so they add no visible colour.
                gr.DrawGeometry(null, new Pen(Brushes.Transparent, OutLineMargin), OutLine_GeoRectout);
                gr.DrawGeometry(null, new Pen(Brushes.Transparent, OutLineMargin), OutLine_GeoRectin);

                // Two pops balance the guideline set and the clip pushed above, newest first.
                gr.Pop();
                gr.Pop();
            } }
        #endregion

        /// <summary>
        /// Builds clip geometry for a multi-line outline style around MainRect, whose edges are the
        /// centre of a stroke LineThickness wide. Each style adds frames from OutlineMaskingGroup
        /// placed over the parts of that stroke meant to stay visible. A style whose thickness test
        /// fails adds nothing in the switch.
        /// </summary>
        public static GeometryGroup CreateOutlineStyle(LineSetting Data, Rect MainRect, double OutLineMargin)
        {
            GeometryGroup LineGroup = new GeometryGroup();
            switch (Data.LineStyle)
            {
                case LineStyleMode.SingleLine:
                    // SingleLine needs no mask, so null is returned and the thin-line step below
                    // is skipped as well.
                    LineGroup = null;
                    break;

                case LineStyleMode.TwoLine:
                    // Splits the stroke into thirds. With thickness 6, finthick is 2 and halfthick
                    // 3, so the outer frame spans -3 to -1 from the edge and the inner frame spans
                    // +1 to +3, leaving the middle third between them.
                    if (Data.LineThickness > 2)
                    {
                        double finthick = Data.LineThickness / 3;
                        double halfthick = Data.LineThickness / 2;

                        LineGroup.Children.Add(OutlineMaskingGroup(
                                                                    new Point(MainRect.X - halfthick, MainRect.Y - halfthick),
                                                                    new Point(MainRect.BottomRight.X + halfthick, MainRect.BottomRight.Y + halfthick),
                                                                    finthick));

                        LineGroup.Children.Add(OutlineMaskingGroup(
                                                                    new Point(MainRect.X + finthick / 2, MainRect.Y + finthick / 2),
                                                                    new Point(MainRect.BottomRight.X - finthick / 2, MainRect.BottomRight.Y - finthick / 2),
                                                                    finthick));
                    }
                    break;

                // Splits the stroke into fifths. With thickness 10, linthick is 2 and fullthick 5:
                // the outer frame spans -5 to -3, and the second frame starts at -1 with width 7,
                // covering -1 to +5, a thin outer band beside a thick inner one.
                case LineStyleMode.TwoLineB:
                    if (Data.LineThickness > 3)
                    {
                        double linthick = Data.LineThickness / 5;
                        double fullthick = Data.LineThickness / 2;

                        LineGroup.Children.Add(OutlineMaskingGroup(
                                                                    new Point(MainRect.X - fullthick, MainRect.Y - fullthick),
                                                                    new Point(MainRect.BottomRight.X + fullthick, MainRect.BottomRight.Y + fullthick),
                                                                    linthick));

                        LineGroup.Children.Add(OutlineMaskingGroup(
                                                                    new Point(MainRect.X - linthick / 2, MainRect.Y - linthick / 2),
                                                                    new Point(MainRect.BottomRight.X + linthick / 2, MainRect.BottomRight.Y + linthick / 2),
                                                                    linthick * 3 + linthick / 2));
                    }
                    break;

                // Reverse of TwoLineB. With thickness 10 the outer frame of width 6 spans -5 to
                // +1, and the inner frame starts at +3 with width 2, covering +3 to +5.
                case LineStyleMode.TwoLineT:
                    if (Data.LineThickness > 3)
                    {
                        double linthick = Data.LineThickness / 5;
                        double fullthick = Data.LineThickness / 2;

                        LineGroup.Children.Add(OutlineMaskingGroup(
                                                                    new Point(MainRect.X - fullthick, MainRect.Y - fullthick),
                                                                    new Point(MainRect.BottomRight.X + fullthick, MainRect.BottomRight.Y + fullthick),
                                                                    linthick * 3));

                        LineGroup.Children.Add(OutlineMaskingGroup(
                                                                    new Point(MainRect.X + fullthick - linthick, MainRect.Y + fullthick - linthick),
                                                                    new Point(MainRect.BottomRight.X - fullthick + linthick, MainRect.BottomRight.Y - fullthick + linthick),
                                                                    linthick));
                    }
                    break;

                // Three equal bands of one fifth each. With thickness 10 they span -5 to -3, -1 to
                // +1 and +3 to +5, with two gaps of the same width between them.
                case LineStyleMode.ThreeLine:

                    if (Data.LineThickness > 4)
                    {
                        double linthick = Data.LineThickness / 5;
                        double fullthick = Data.LineThickness / 2;

                        LineGroup.Children.Add(OutlineMaskingGroup(
                                                                    new Point(MainRect.X - fullthick, MainRect.Y - fullthick),
                                                                    new Point(MainRect.BottomRight.X + fullthick, MainRect.BottomRight.Y + fullthick),
                                                                    linthick));

                        LineGroup.Children.Add(OutlineMaskingGroup(
                                                                    new Point(MainRect.X - linthick / 2, MainRect.Y - linthick / 2),
                                                                    new Point(MainRect.BottomRight.X + linthick / 2, MainRect.BottomRight.Y + linthick / 2),
                                                                    linthick));

                        LineGroup.Children.Add(OutlineMaskingGroup(
                                                                    new Point(MainRect.X + fullthick - linthick, MainRect.Y + fullthick - linthick),
                                                                    new Point(MainRect.BottomRight.X - fullthick + linthick, MainRect.BottomRight.Y - fullthick + linthick),
                                                                    linthick));
                    }
                    break;
            }

            if (LineGroup != null)
            {
                // At thickness 1 or less no style branch above added anything, so two frames of
                // width OutLineMargin are added. One lies just outside the stroke's outer side;
                // the other starts on MainRect's edges and runs inward.
                if (Data.LineThickness <= 1)
                {
                    LineGroup.Children.Add(OutlineMaskingGroup(
                                                             new Point(MainRect.TopLeft.X - Data.LineThickness / 2 - OutLineMargin, MainRect.TopLeft.Y - Data.LineThickness / 2 - OutLineMargin),
                                                             new Point(MainRect.BottomRight.X + Data.LineThickness / 2 + OutLineMargin, MainRect.BottomRight.Y + Data.LineThickness / 2 + OutLineMargin),
                                                             OutLineMargin));

                    LineGroup.Children.Add(OutlineMaskingGroup(new Point(MainRect.TopLeft.X, MainRect.TopLeft.Y), new Point(MainRect.BottomRight.X, MainRect.BottomRight.Y), OutLineMargin));
                }
            }

            return LineGroup;
        }

        /// <summary>
        /// Returns a rectangular frame of width Thickness whose outer boundary is the rectangle
        /// spanned by Start and End. It is traced as five pieces in one PathGeometry: the top-left
        /// corner square, a top band to the right edge, a left band below the corner, a right band
        /// between top and bottom bands, and a bottom band.
        /// </summary>
        public static GeometryGroup OutlineMaskingGroup(Point Start, Point End, double Thickness)
        {
            GeometryGroup g = new GeometryGroup();
            Rect MainRect = new Rect(Start, End);

            // Each point list walks the four corners of its piece and ends back on its first
            // point; the traced pieces share edges but do not overlap.
            PolyLineSegment LineT = new PolyLineSegment(); LineT.Points.Add(new Point(MainRect.X + Thickness, MainRect.Y)); LineT.Points.Add(new Point(MainRect.Right, MainRect.Y)); LineT.Points.Add(new Point(MainRect.Right, MainRect.Y + Thickness)); LineT.Points.Add(new Point(MainRect.X + Thickness, MainRect.Y + Thickness)); LineT.Points.Add(new Point(MainRect.X + Thickness, MainRect.Y));
            PolyLineSegment LineCorner = new PolyLineSegment(); LineCorner.Points.Add(new Point(MainRect.X, MainRect.Y)); LineCorner.Points.Add(new Point(MainRect.X + Thickness, MainRect.Y)); LineCorner.Points.Add(new Point(MainRect.X + Thickness, MainRect.Y + Thickness)); LineCorner.Points.Add(new Point(MainRect.X, MainRect.Y + Thickness)); LineCorner.Points.Add(new Point(MainRect.X, MainRect.Y));
            PolyLineSegment LineL = new PolyLineSegment(); LineL.Points.Add(new Point(MainRect.X, MainRect.Y + Thickness)); LineL.Points.Add(new Point(MainRect.X + Thickness, MainRect.Y + Thickness)); LineL.Points.Add(new Point(MainRect.X + Thickness, MainRect.Bottom)); LineL.Points.Add(new Point(MainRect.X, MainRect.Bottom)); LineL.Points.Add(new Point(MainRect.X, MainRect.Y + Thickness));
            PolyLineSegment LineR = new PolyLineSegment(); LineR.Points.Add(new Point(MainRect.Right - Thickness, MainRect.Y + Thickness)); LineR.Points.Add(new Point(MainRect.Right, MainRect.Y + Thickness)); LineR.Points.Add(new Point(MainRect.Right, MainRect.Bottom - Thickness)); LineR.Points.Add(new Point(MainRect.Right - Thickness, MainRect.Bottom - Thickness)); LineR.Points.Add(new Point(MainRect.Right - Thickness, MainRect.Y + Thickness));
            PolyLineSegment LineD = new PolyLineSegment(); LineD.Points.Add(new Point(MainRect.X + Thickness, MainRect.Bottom - Thickness)); LineD.Points.Add(new Point(MainRect.Right, MainRect.Bottom - Thickness)); LineD.Points.Add(new Point(MainRect.Right, MainRect.Bottom)); LineD.Points.Add(new Point(MainRect.X + Thickness, MainRect.Bottom)); LineD.Points.Add(new Point(MainRect.X + Thickness, MainRect.Bottom - Thickness));

            PathFigure pFigL = new PathFigure(); pFigL.Segments.Add(LineL);
            PathFigure pFigR = new PathFigure(); pFigR.Segments.Add(LineR);
            PathFigure pFigT = new PathFigure(); pFigT.Segments.Add(LineT);
            PathFigure pFigD = new PathFigure(); pFigD.Segments.Add(LineD);
            PathFigure pFigCorner = new PathFigure(); pFigCorner.Segments.Add(LineCorner);

            PathGeometry outlinesegments = new PathGeometry();

            outlinesegments.Figures.Add(pFigCorner);
            outlinesegments.Figures.Add(pFigT);
            outlinesegments.Figures.Add(pFigL);
            outlinesegments.Figures.Add(pFigR);
            outlinesegments.Figures.Add(pFigD);

            g.Children.Add(outlinesegments);

            return g;
        }

  }
}
