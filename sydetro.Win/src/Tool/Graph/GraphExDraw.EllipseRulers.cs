/*
 * Draws tick rulers and text labels around the ellipse in GraphArea, and converts between an angle
 * and a point around GraphCenter, using iasm.MathEx helpers with the partial class's GraphArea,
 * GraphCenter and Zoom. Every ruler method follows the same path. It works out the angular step,
 * then a tick offset from the ruler's alignment, then turns each index into an angle and asks
 * Ellipse_PointFCircum for the points at that angle. The full-ellipse methods spread their slots
 * over 360 degrees, while the half-ellipse methods run from 180 to 360 degrees inclusive.
 * Overloads that take an Action draw nothing themselves; they hand the computed pen, points and
 * angle to the caller. Several methods also return the outline points they visited so callers can
 * place other marks on them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;


using sydetro.Type;
using sydetro.Base;

using AForge.Imaging;
using AForge.Imaging.Filters;

using AForge.Math;
using AForge.Math.Geometry;

namespace sydetro.Win.Tool.Graph
{
    public partial class GraphExDraw
    {
        /// <summary>
        /// Draws large and small ticks around the full ellipse in GraphArea, each with its ruler's
        /// own pen, by mapping slot indexes to evenly spaced angles.
        /// </summary>
        public void DrawEllipseRuler(Graphics gr, sydetro.Type.GraphEllipseRulerGDI LargeRulerinfo, sydetro.Type.GraphEllipseRulerGDI SmallRulerinfo)
        {
            // GDI+ 사용시
            bool L = false;
            bool S = false;

            // A ruler counts as shown only when it is non-null and its EllipseRulerShow is set;
            // later code reads a ruler's pen and alignment only behind its flag or its own null
            // check.
            if (LargeRulerinfo != null)
            {
                if (LargeRulerinfo.EllipseRulerShow) L = true;
            }
            if (SmallRulerinfo != null)
            {
                if (SmallRulerinfo.EllipseRulerShow) S = true;
            }

            // With neither ruler shown there is nothing to draw, so the method returns before any
            // angle maths.
            if (L == false && S == false) return;

            // LC keeps the large count even when that ruler is hidden so small ticks keep their
            // slots; SC stays 0 for a hidden small ruler.
            double LC = 0;
            if (LargeRulerinfo != null) LC = LargeRulerinfo.EllipseRulerCounter;

            double SC = 0;
            // When the small ruler is hidden SC is 0, so SC + 1 is 1 and every slot below counts
            // as a large slot; total is then just LC.
            if (S) SC = SmallRulerinfo.EllipseRulerCounter;
            // Total tick slots: each large tick is followed by SC small ticks, so 8 large and 4
            // small give 8 + 8*4 = 40 slots 9 degrees apart.
            double total = (LC + LC * SC);
            // With LC at 0 (null large ruler or zero count) total is 0 and the loop below runs no
            // times, so small ticks only appear between large slots.
            double Angle = 360.0 / total;

            // In centres the tick on the outline, so each side gets half the length and the whole
            // tick is still EllipseRulerLength long; Align and Out put the full length on one
            // side. The length is not multiplied by Zoom here, and an alignment outside the three
            // cases leaves the offset at 0.
            double LRH = 0;
            if (LargeRulerinfo != null)
            {
                switch (LargeRulerinfo.EllipseRulerAlignment)
                {
                    case sydetro.Type.GraphEllipseAlignments.In:
                        LRH = LargeRulerinfo.EllipseRulerLength / 2.0;
                        break;
                    case sydetro.Type.GraphEllipseAlignments.Align:
                        LRH = LargeRulerinfo.EllipseRulerLength;
                        break;
                    case sydetro.Type.GraphEllipseAlignments.Out:
                        LRH = LargeRulerinfo.EllipseRulerLength;
                        break;
                }
            }

            // The small ruler's offset follows the same rule as the large one; it is computed even
            // for a hidden small ruler but is then never read.
            double SRH = 0;
            if (SmallRulerinfo != null)
            {
                switch (SmallRulerinfo.EllipseRulerAlignment)
                {
                    case sydetro.Type.GraphEllipseAlignments.In:
                        SRH = SmallRulerinfo.EllipseRulerLength / 2.0;
                        break;
                    case sydetro.Type.GraphEllipseAlignments.Align:
                        SRH = SmallRulerinfo.EllipseRulerLength;
                        break;
                    case sydetro.Type.GraphEllipseAlignments.Out:
                        SRH = SmallRulerinfo.EllipseRulerLength;
                        break;
                }
            }

            // s, e and p are reused across iterations, so each branch must set all three before
            // the DrawLine call.
            PointF s = new PointF(), e = new PointF();
            Pen p = null;
            for (int i = 0; i < total; i++)
            {
                // 각도 설정 0 ~ 360
                double a = Angle * (i);

                // 큰눈금
                if ((i) % (SC + 1) == 0)
                {
                    // Slot i is large when it is a multiple of SC + 1: with SC 4, slots 0, 5, 10
                    // are large and 1 to 4 small. The continue skips DrawLine, so a hidden large
                    // slot does not redraw the previous slot's pen and points.
                    if (!L) continue;
                    p = LargeRulerinfo.EllipseRulerPenStyle;
                    // In runs from offset +LRH to -LRH across the outline, Align from the outline
                    // (offset 0) to -LRH, and Out from +LRH to the outline; the final 0 means no
                    // extra angle offset.
                    switch (LargeRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.In:
                            s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, LRH, LargeRulerinfo.StartAngle, 0);
                            e = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, -LRH, LargeRulerinfo.StartAngle, 0);
                            break;
                        case GraphEllipseAlignments.Align:
                            s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, 0, LargeRulerinfo.StartAngle, 0);
                            e = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, -LRH, LargeRulerinfo.StartAngle, 0);
                            break;
                        case GraphEllipseAlignments.Out:
                            s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, LRH, LargeRulerinfo.StartAngle, 0);
                            e = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, 0, LargeRulerinfo.StartAngle, 0);
                            break;
                    }
                }
                // 작은눈금
                else
                {
                    // A hidden small ruler can only reach here when SC is non-zero, which needs S,
                    // so this guard matters when the small ruler is shown but its counter is 0 is
                    // impossible; it protects against reading a hidden ruler's pen.
                    if (!S) continue;
                    p = SmallRulerinfo.EllipseRulerPenStyle;
                    switch (SmallRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.In:
                            s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, SRH, SmallRulerinfo.StartAngle, 0);
                            e = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, -SRH, SmallRulerinfo.StartAngle, 0);
                            break;
                        case GraphEllipseAlignments.Align:
                            s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, 0, SmallRulerinfo.StartAngle, 0);
                            e = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, -SRH, SmallRulerinfo.StartAngle, 0);
                            break;
                        case GraphEllipseAlignments.Out:
                            s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, SRH, SmallRulerinfo.StartAngle, 0);
                            e = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, 0, SmallRulerinfo.StartAngle, 0);
                            break;
                    }
                }
                // The pen belongs to the ruler info object and is used as is, with no disposal
                // here.
                gr.DrawLine(p, s, e);

            }
        }

        /// <summary>
        /// Same slot layout as the drawing overload, but instead of calling DrawLine it passes each
        /// tick to ActionIF so the caller decides how to draw it.
        /// </summary>
        public void DrawEllipseRuler(Graphics gr, sydetro.Type.GraphEllipseRulerGDI LargeRulerinfo, sydetro.Type.GraphEllipseRulerGDI SmallRulerinfo, Action<Graphics, int, int, Pen, PointF, PointF, double, bool> ActionIF)
        {
            // GDI+ 사용시
            bool L = false;
            bool S = false;

            if (LargeRulerinfo != null)
            {
                if (LargeRulerinfo.EllipseRulerShow) L = true;
            }
            if (SmallRulerinfo != null)
            {
                if (SmallRulerinfo.EllipseRulerShow) S = true;
            }

            if (L == false && S == false) return;

            double LC = 0;
            if (LargeRulerinfo != null) LC = LargeRulerinfo.EllipseRulerCounter;

            double SC = 0;
            // As in the first overload, a hidden small ruler leaves SC at 0 and turns every slot
            // into a large slot.
            if (S) SC = SmallRulerinfo.EllipseRulerCounter;
            // A hidden large ruler still sets the slot count, as in the overload above.
            double total = (LC + LC * SC);
            double Angle = 360.0 / total;

            double LRH = 0;
            if (LargeRulerinfo != null)
            {
                switch (LargeRulerinfo.EllipseRulerAlignment)
                {
                    case sydetro.Type.GraphEllipseAlignments.In:
                        LRH = LargeRulerinfo.EllipseRulerLength / 2.0;
                        break;
                    case sydetro.Type.GraphEllipseAlignments.Align:
                        LRH = LargeRulerinfo.EllipseRulerLength;
                        break;
                    case sydetro.Type.GraphEllipseAlignments.Out:
                        LRH = LargeRulerinfo.EllipseRulerLength;
                        break;
                }
            }

            double SRH = 0;
            if (SmallRulerinfo != null)
            {
                switch (SmallRulerinfo.EllipseRulerAlignment)
                {
                    case sydetro.Type.GraphEllipseAlignments.In:
                        SRH = SmallRulerinfo.EllipseRulerLength / 2.0;
                        break;
                    case sydetro.Type.GraphEllipseAlignments.Align:
                        SRH = SmallRulerinfo.EllipseRulerLength;
                        break;
                    case sydetro.Type.GraphEllipseAlignments.Out:
                        SRH = SmallRulerinfo.EllipseRulerLength;
                        break;
                }
            }

            PointF s = new PointF(), e = new PointF();
            Pen p = null;
            // total is a double, so the loop compares the int index against it; with total 0 no
            // callback is ever made.
            for (int i = 0; i < total; i++)
            {
                // 각도 설정 0 ~ 360
                double a = Angle * (i);

                // 큰눈금
                if ((i) % (SC + 1) == 0)
                {
                    if (!L) continue;
                    p = LargeRulerinfo.EllipseRulerPenStyle;
                    switch (LargeRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.In:
                            s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, LRH, LargeRulerinfo.StartAngle, 0);
                            e = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, -LRH, LargeRulerinfo.StartAngle, 0);
                            break;
                        case GraphEllipseAlignments.Align:
                            s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, 0, LargeRulerinfo.StartAngle, 0);
                            e = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, -LRH, LargeRulerinfo.StartAngle, 0);
                            break;
                        case GraphEllipseAlignments.Out:
                            s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, LRH, LargeRulerinfo.StartAngle, 0);
                            e = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, 0, LargeRulerinfo.StartAngle, 0);
                            break;
                    }
                    // The callback receives the slot index, the slot count cast to int, the large
                    // pen, the two end points, the angle in degrees before StartAngle is applied,
                    // and true to mark a large tick.
                    if (ActionIF != null) ActionIF(gr, (int)(i), (int)total, p, s, e, a, true);
                }
                // 작은눈금
                else
                {
                    if (!S) continue;
                    p = SmallRulerinfo.EllipseRulerPenStyle;
                    switch (SmallRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.In:
                            s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, SRH, SmallRulerinfo.StartAngle, 0);
                            e = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, -SRH, SmallRulerinfo.StartAngle, 0);
                            break;
                        case GraphEllipseAlignments.Align:
                            s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, 0, SmallRulerinfo.StartAngle, 0);
                            e = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, -SRH, SmallRulerinfo.StartAngle, 0);
                            break;
                        case GraphEllipseAlignments.Out:
                            s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, SRH, SmallRulerinfo.StartAngle, 0);
                            e = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, 0, SmallRulerinfo.StartAngle, 0);
                            break;
                    }
                    // Small ticks get the small ruler's pen and false as the last argument; when
                    // ActionIF is null the loop only computes points and draws nothing.
                    if (ActionIF != null) ActionIF(gr, (int)(i), (int)total, p, s, e, a, false);
                }

            }
        }

        /// <summary>
        /// Draws one string per entry of Datas, evenly spaced around the full ellipse, rotated to
        /// follow the ruler direction.
        /// </summary>
        public void DrawEllipseText(Graphics gr, double EllipseRulerLength, sydetro.Type.GraphEllipseAlignments EllipseRulerAlignment, sydetro.Type.AngleStart StartAngle, System.Collections.Generic.List<string> Datas, sydetro.Type.GraphTextGDI TextInfo)
        {
            // A temporary GraphEllipseRuler carries the parameters so the body can reuse the ruler
            // layout; its counter comes from Datas.Count, so Datas must be non-null.
            GraphEllipseRuler LargeRulerinfo = new GraphEllipseRuler();
            LargeRulerinfo.EllipseRulerShow = true;
            LargeRulerinfo.EllipseRulerLength = EllipseRulerLength;
            LargeRulerinfo.EllipseRulerAlignment = EllipseRulerAlignment;
            LargeRulerinfo.StartAngle = StartAngle;
            LargeRulerinfo.EllipseRulerCounter = Datas.Count;

            // 자료가 없으면 만들지 않음
            if (LargeRulerinfo == null) return;
            if (!LargeRulerinfo.EllipseRulerShow) return;
            // The object was just created and shown, so an empty Datas list is the only case that
            // returns early here.
            if (LargeRulerinfo.EllipseRulerCounter == 0) return;

            double total = LargeRulerinfo.EllipseRulerCounter;
            // One slot per string: four entries give 90 degrees between labels, at 0, 90, 180 and
            // 270.
            double Angle = 360.0 / total;

            // The same alignment rule as the tick rulers picks the offset, again without Zoom.
            double LRH = 0;
            switch (LargeRulerinfo.EllipseRulerAlignment)
            {
                case sydetro.Type.GraphEllipseAlignments.In:
                    LRH = LargeRulerinfo.EllipseRulerLength / 2.0;
                    break;
                case sydetro.Type.GraphEllipseAlignments.Align:
                    LRH = LargeRulerinfo.EllipseRulerLength;
                    break;
                case sydetro.Type.GraphEllipseAlignments.Out:
                    LRH = LargeRulerinfo.EllipseRulerLength;
                    break;
            }

            PointF s = new PointF();
            for (int i = 0; i < LargeRulerinfo.EllipseRulerCounter; i++)
            {
                double a = Angle * (i);
                // Each label is placed at a single point: In at +half length, Align at -full
                // length and Out at +full length from the outline.
                switch (LargeRulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.In:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, LRH, LargeRulerinfo.StartAngle, 0);
                        break;
                    case GraphEllipseAlignments.Align:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, -LRH, LargeRulerinfo.StartAngle, 0);
                        break;
                    case GraphEllipseAlignments.Out:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, LRH, LargeRulerinfo.StartAngle, 0);
                        break;
                }

                // Null or empty entries are skipped but still keep their slot, so the remaining
                // labels stay at their own angles.
                if (!ExtensionString.IsNullOrEmpty(Datas[i]))
                {
                    // 문자열 각도 설정하기
                    if (LargeRulerinfo.StartAngle == sydetro.Type.AngleStart.N) TextInfo.Angle = a;
                    else if (LargeRulerinfo.StartAngle == sydetro.Type.AngleStart.E) TextInfo.Angle = a + 90.0;
                    else if (LargeRulerinfo.StartAngle == sydetro.Type.AngleStart.S) TextInfo.Angle = a + 180.0;
                    else if (LargeRulerinfo.StartAngle == sydetro.Type.AngleStart.W) TextInfo.Angle = a + 270.0;

                    // TextInfo.Angle is overwritten for each label as the slot angle plus 0, 90,
                    // 180 or 270 for StartAngle N, E, S or W; four labels with E get 90, 180, 270
                    // and 360. For any other StartAngle the angle set before stays in place.
                    gr.DrawStringEx(Datas[i], s, TextInfo, Zoom);
                }
            }
        }

        /// <summary>
        /// Computes one anchor point per string around the full ellipse, hands each to ActionIF for
        /// drawing, and returns the points in the order of Datas.
        /// </summary>
        public List<PointF> DrawEllipseRulerText(Graphics gr, double EllipseRulerLength, sydetro.Type.GraphEllipseAlignments EllipseRulerAlignment, sydetro.Type.AngleStart StartAngle, System.Collections.Generic.List<string> Datas, Action<Graphics, int, int, string, PointF, float> ActionIF, double AngleOffSet = 0)
        {
            List<PointF> rList = new List<PointF>();

            GraphEllipseRulerGDI LargeRulerinfo = new GraphEllipseRulerGDI();
            LargeRulerinfo.EllipseRulerShow = true;
            LargeRulerinfo.EllipseRulerLength = EllipseRulerLength;
            LargeRulerinfo.EllipseRulerAlignment = EllipseRulerAlignment;
            LargeRulerinfo.StartAngle = StartAngle;
            LargeRulerinfo.EllipseRulerCounter = Datas.Count;

            // 자료가 없으면 만들지 않음
            if (LargeRulerinfo == null) return rList;
            if (!LargeRulerinfo.EllipseRulerShow) return rList;
            // An empty Datas gives an empty list and no callbacks.
            if (LargeRulerinfo.EllipseRulerCounter == 0) return rList;

            double total = LargeRulerinfo.EllipseRulerCounter;
            double Angle = 360.0 / total;

            double LRH = 0;
            switch (LargeRulerinfo.EllipseRulerAlignment)
            {
                case sydetro.Type.GraphEllipseAlignments.In:
                    LRH = LargeRulerinfo.EllipseRulerLength / 2.0;
                    break;
                case sydetro.Type.GraphEllipseAlignments.Align:
                    LRH = LargeRulerinfo.EllipseRulerLength;
                    break;
                case sydetro.Type.GraphEllipseAlignments.Out:
                    LRH = LargeRulerinfo.EllipseRulerLength;
                    break;
            }

            PointF s = new PointF();
            for (int i = 0; i < LargeRulerinfo.EllipseRulerCounter; i++)
            {
                double a = Angle * (i);
                switch (LargeRulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.In:
                        // Unlike DrawEllipseText, AngleOffSet is passed on, so the whole set of
                        // points can be turned by that offset.
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, LRH, LargeRulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Align:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, -LRH, LargeRulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Out:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, LRH, LargeRulerinfo.StartAngle, AngleOffSet);
                        break;
                }


                // Every entry is passed to the callback, empty or not, together with the index,
                // the count, the point and the slot angle as a float; the angle passed excludes
                // AngleOffSet.
                if (ActionIF != null) ActionIF(gr, i, LargeRulerinfo.EllipseRulerCounter, Datas[i], s, (float)a);
                // The list has exactly one point per entry of Datas, in the same order.
                rList.Add(s);
            }
            return rList;
        }

        /// <summary>
        /// Returns the point at Length (scaled by Zoom) from GraphCenter in the direction of Angle,
        /// measured clockwise or counter-clockwise as Direct says.
        /// </summary>
        public PointF DrawEllipsecCalCulPoint(double Length, double Angle, EllipseDirection Direct, AngleStart AngleDirect, double AngleOffSet = 0)
        {
            PointF r = new PointF();
            switch (Direct)
            {
                case EllipseDirection.Clock:
                    // Length is given in unzoomed units and multiplied by Zoom here, so callers
                    // pass the same length at every zoom level.
                    r = iasm.MathEx.Point_NextPointF(GraphCenter, Angle, Length * Zoom, AngleDirect, AngleOffSet);
                    break;
                case EllipseDirection.CounterClock:
                    // Counter-clockwise is handled by mirroring the angle: 90 becomes 270, and 0
                    // becomes 360.
                    r = iasm.MathEx.Point_NextPointF(GraphCenter, 360 - Angle, Length * Zoom, AngleDirect, AngleOffSet);
                    break;
                // A direction outside Clock and CounterClock returns the default PointF at (0, 0).
                default:
                    break;
            }

            return r;
        }

        /// <summary>
        /// Returns the angle of DataPoint around GraphCenter, taking the same direction, start and
        /// offset arguments as DrawEllipsecCalCulPoint.
        /// </summary>
        public double DrawEllipsecTransCalCulPoint(PointF DataPoint, EllipseDirection Direct, AngleStart AngleDirect, double AngleOffSet = 0)
        {
            double r = 0;

            switch (Direct)
            {
                case EllipseDirection.CounterClock:
                    // The direction only picks the AngleCourse passed to Point_GradeAngle:
                    // CounterClock uses Right and Clock uses Left.
                    r = iasm.MathEx.Point_GradeAngle(GraphCenter, DataPoint, AngleDirect, AngleCourse.Right, AngleOffSet);
                    break;
                case EllipseDirection.Clock:
                    r = iasm.MathEx.Point_GradeAngle(GraphCenter, DataPoint, AngleDirect, AngleCourse.Left, AngleOffSet);
                    break;
                // An unknown direction returns 0, which cannot be told apart from a real angle of
                // 0.
                default:
                    break;
            }

            return r;
        }

        /// <summary>
        /// Draws a half-ellipse ruler with the given pen and returns the outline point under each
        /// tick; the GraphArea parameter hides the class member, so every point here comes from the
        /// rectangle passed in.
        /// </summary>
        public List<PointF> DrawHalfEllipseRuler(Graphics gr, RectangleF GraphArea, sydetro.Type.GraphEllipseRulerGDI Rulerinfo, double AngleOffSet = 0)
        {
            List<PointF> rList = new List<PointF>();

            // 자료가 없으면 만들지 않음
            if (Rulerinfo == null) return rList;
            if (!Rulerinfo.EllipseRulerShow) return rList;
            if (Rulerinfo.EllipseRulerCounter == 0) return rList;

            // The half turn is split into Counter - 1 gaps so the first and last ticks sit on both
            // ends: a counter of 5 gives 45 degrees between ticks.
            double Angle = 180.0 / (Rulerinfo.EllipseRulerCounter - 1);

            PointF s = new PointF();
            PointF d = new PointF();
            // Unlike the full-ellipse methods, the half-ellipse methods multiply the tick length
            // by Zoom.
            double H = 0;
            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case sydetro.Type.GraphEllipseAlignments.In:
                    H = Rulerinfo.EllipseRulerLength / 2.0 * Zoom;
                    break;
                case sydetro.Type.GraphEllipseAlignments.Align:
                    H = Rulerinfo.EllipseRulerLength * Zoom;
                    break;
                case sydetro.Type.GraphEllipseAlignments.Out:
                    H = Rulerinfo.EllipseRulerLength * Zoom;
                    break;
            }

            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                // Angles start at 180, so with a counter of 5 the ticks fall at 180, 225, 270, 315
                // and 360.
                double a = Angle * (i) + 180.0;
                // Px lies on the outline itself, with no length offset, and goes into the returned
                // list whether or not a tick is drawn around it.
                PointF Px = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, Rulerinfo.StartAngle, AngleOffSet);
                rList.Add(Px);
                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.In:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, H, Rulerinfo.StartAngle, AngleOffSet);
                        d = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, -H, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Align:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, 0, Rulerinfo.StartAngle, AngleOffSet);
                        d = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, -H, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Out:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, H, Rulerinfo.StartAngle, AngleOffSet);
                        d = iasm.MathEx.Ellipse_PointFCircum(GraphArea, a, 0, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                }

                // Each tick runs from s to d under the same In, Align and Out rule as the full
                // rulers, now with the zoomed length H.
                gr.DrawLine(Rulerinfo.EllipseRulerPenStyle, s, d);
            }
            return rList;
        }

        /// <summary>
        /// Callback form of the half-ellipse ruler; it uses the member GraphArea, returns nothing
        /// and draws nothing itself.
        /// </summary>
        public void DrawHalfEllipseRuler(Graphics gr, sydetro.Type.GraphEllipseRulerGDI Rulerinfo, Action<Graphics, int, int, PointF, PointF, PointF, float> ActionIF, double AngleOffSet = 0)
        {
            // 자료가 없으면 만들지 않음
            if (Rulerinfo == null) return;
            if (!Rulerinfo.EllipseRulerShow) return;
            if (Rulerinfo.EllipseRulerCounter == 0) return;

            double Angle = 180.0 / (Rulerinfo.EllipseRulerCounter - 1);

            PointF s = new PointF();
            PointF d = new PointF();
            double H = 0;
            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case sydetro.Type.GraphEllipseAlignments.In:
                    H = Rulerinfo.EllipseRulerLength / 2.0 * Zoom;
                    break;
                case sydetro.Type.GraphEllipseAlignments.Align:
                    H = Rulerinfo.EllipseRulerLength * Zoom;
                    break;
                case sydetro.Type.GraphEllipseAlignments.Out:
                    H = Rulerinfo.EllipseRulerLength * Zoom;
                    break;
            }

            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                double cAngle = Angle * (i) + 180.0;
                // px is the outline point for this tick, passed to the callback along with the two
                // tick ends.
                PointF px = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, Rulerinfo.StartAngle, AngleOffSet);

                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.In:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, H, Rulerinfo.StartAngle, AngleOffSet);
                        d = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, -H, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Align:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        d = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, -H, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Out:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, H, Rulerinfo.StartAngle, AngleOffSet);
                        d = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                }

                // The callback gets the index, the tick count, both ends, the outline point and
                // the angle from 180 to 360 as a float.
                if (ActionIF != null) ActionIF(gr, i, Rulerinfo.EllipseRulerCounter, s, d, px, (float)cAngle);
            }
        }

        /// <summary>
        /// Draws a half-ellipse ruler like DrawHalfEllipseRuler and labels each tick with a number,
        /// a date and time or a fixed string, as set by DataValue; it returns the outline points
        /// under the ticks.
        /// </summary>
        public List<PointF> DrawHalfEllipseRulerText(Graphics gr, sydetro.Type.RulerTypesGDI DataValue, sydetro.Type.GraphTextGDI TextInfo, sydetro.Type.GraphEllipseRulerGDI Rulerinfo, double AngleOffSet = 0)
        {
            List<PointF> rList = new List<PointF>();

            // 자료가 없으면 만들지 않음
            if (Rulerinfo == null) return rList;
            if (!Rulerinfo.EllipseRulerShow) return rList;
            if (Rulerinfo.EllipseRulerCounter == 0) return rList;

            // Same spacing as the other half-ellipse methods: Counter - 1 gaps across 180 degrees.
            double Angle = 180.0 / (Rulerinfo.EllipseRulerCounter - 1);

            PointF s = new PointF();
            PointF d = new PointF();
            double H = 0;
            switch (Rulerinfo.EllipseRulerAlignment)
            {
                case sydetro.Type.GraphEllipseAlignments.In:
                    H = Rulerinfo.EllipseRulerLength / 2.0 * Zoom;
                    break;
                case sydetro.Type.GraphEllipseAlignments.Align:
                    H = Rulerinfo.EllipseRulerLength * Zoom;
                    break;
                case sydetro.Type.GraphEllipseAlignments.Out:
                    H = Rulerinfo.EllipseRulerLength * Zoom;
                    break;
            }

            // In DateTime mode total holds the time step between ticks in ticks; in the other
            // modes it stays 0 and CurrentTime is never read.
            long total = 0;
            DateTime CurrentTime = DateTime.Now;
            switch (DataValue.RullerDisplayType)
            {
                case sydetro.Type.RullerDisplayTypes.NONE:
                    break;
                case sydetro.Type.RullerDisplayTypes.DateTime:
                    // The time range is split into Counter - 1 equal steps using whole-tick
                    // division: a one-hour range with 5 ticks gives a step of 15 minutes, so
                    // labels read MIN, +15, +30, +45 and +60 minutes.
                    total = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (Rulerinfo.EllipseRulerCounter - 1);
                    CurrentTime = DataValue.MINDATETIME;
                    break;
            }

            for (int i = 0; i < Rulerinfo.EllipseRulerCounter; i++)
            {
                // Tick angles run from 180 to 360 as in DrawHalfEllipseRuler.
                double cAngle = Angle * (i) + 180.0;
                PointF Px = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, Rulerinfo.StartAngle, AngleOffSet);
                rList.Add(Px);
                switch (Rulerinfo.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.In:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, H, Rulerinfo.StartAngle, AngleOffSet);
                        d = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, -H, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Align:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        d = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, -H, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                    case GraphEllipseAlignments.Out:
                        s = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, H, Rulerinfo.StartAngle, AngleOffSet);
                        d = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, 0, Rulerinfo.StartAngle, AngleOffSet);
                        break;
                }
                // The tick is always drawn; the text steps below only add a label to it.
                gr.DrawLine(Rulerinfo.EllipseRulerPenStyle, s, d);

                // 텍스트 보여주기
                if (TextInfo.isTextView)
                {
                    // A label is built only when text view is on and the font size is non-zero.
                    if (TextInfo.FontSize != 0)
                    {
                        string viewText = "";
                        switch (DataValue.RullerDisplayType)
                        {
                            case sydetro.Type.RullerDisplayTypes.NONE:
                                // In numeric mode the label is MIN plus i equal steps of the
                                // range: MIN 0, MAX 100 and 5 ticks give 0, 25, 50, 75 and 100,
                                // each formatted with ValueFormat and followed by Unit.
                                viewText = (DataValue.MINVALUE + (((DataValue.MAXVALUE - DataValue.MINVALUE) / (Rulerinfo.EllipseRulerCounter - 1)) * i)).ToString(DataValue.ValueFormat) + DataValue.Unit;
                                break;
                            case sydetro.Type.RullerDisplayTypes.DateTime:
                                // In DateTime mode the label is the running CurrentTime, formatted
                                // with DateTimeFormat and followed by Unit.
                                viewText = CurrentTime.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                break;
                            case sydetro.Type.RullerDisplayTypes.Text:
                                // In Text mode the label is TextValues[i] with no Unit, so
                                // TextValues needs at least one entry per tick.
                                viewText = DataValue.TextValues[i];
                                break;
                            default:
                                break;
                        }

                        // 문자열이 있을시에만 출력함.
                        if (!ExtensionString.IsNullOrEmpty(viewText))
                        {
                            // 문자열위치 찾기
                            PointF p = iasm.MathEx.Ellipse_PointFCircum(GraphArea, cAngle, TextInfo.TextOffset * Zoom, Rulerinfo.StartAngle, 0);

                            // 문자열 각도 설정하기
                            if (Rulerinfo.StartAngle == sydetro.Type.AngleStart.N) TextInfo.Angle = cAngle;
                            else if (Rulerinfo.StartAngle == sydetro.Type.AngleStart.E) TextInfo.Angle = cAngle + 90;
                            else if (Rulerinfo.StartAngle == sydetro.Type.AngleStart.S) TextInfo.Angle = cAngle + 180;
                            else if (Rulerinfo.StartAngle == sydetro.Type.AngleStart.W) TextInfo.Angle = cAngle + 270;

                            // The label sits TextInfo.TextOffset (scaled by Zoom) from the outline
                            // at the tick angle and is rotated by StartAngle as in
                            // DrawEllipseText, so with N a tick at 270 gives a label angle of 270.
                            gr.DrawStringEx(viewText, p, TextInfo, Zoom);
                        }
                    }

                    // CurrentTime
                    switch (DataValue.RullerDisplayType)
                    {
                        case sydetro.Type.RullerDisplayTypes.DateTime:
                            // The time moves forward even when the font size is 0, so later labels
                            // stay matched to their ticks; it is skipped only when text view is
                            // off, where no label reads it.
                            CurrentTime = CurrentTime.AddTicks(total);
                            break;
                    }
                }
            }
            // The list holds one outline point per tick, in order from 180 to 360 degrees.
            return rList;
        }

    }
}
