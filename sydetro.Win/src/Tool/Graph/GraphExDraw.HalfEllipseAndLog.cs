/*
 * Draws the ticks and labels of a 180-degree half-ellipse ruler and of logarithmic axis rulers
 * onto a GDI+ Graphics surface, as part of the GraphExDraw class. The half-ellipse methods split
 * 180 degrees into even angular steps, give each step a large or small tick style, and get the
 * tick endpoints from iasm.MathEx.Ellipse_PointFCircum; each method either draws the line itself
 * or passes the geometry to a caller's callback. DrawHalfEllipseCalCulPoint maps a value in a
 * Min..Max range onto 0..180 degrees and returns a point at a given length from a centre. The log
 * rulers run from DrawXLogRuller or DrawYLogRuller through CoreDrawLogRuller, which builds a
 * LogInfo and then draws one labelled tick per power of ten, plus optional small ticks at the 2..9
 * multiples. All of it reads shared instance state such as Zoom, GraphArea, GraphCenter,
 * GraphZeroPoint, GraphWidth and GraphHeight.
 */
using sydetro;
using sydetro.Type;
using System;
using System.Drawing;
using System.Collections.Generic;

namespace sydetro.Win.Tool.Graph
{
    public partial class GraphExDraw
    {
        #region Extem Area Function

        /// <summary>
        /// Graph의 Ellipse Ruler를 그린다. (0~180 degree radius.360도 원주중 상단의 반원 형태)
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="GraphArea"></param>
        /// <param name="LargeRulerinfo">null이면 해당 Ruller는 그리지 안는다</param>
        /// <param name="SmallRulerinfo">null이면 해당 Ruller는 그리지 안는다</param>
        public void DrawHalfEllipseRuler(Graphics gr, RectangleF GraphArea, GraphEllipseRulerGDI LargeRulerinfo, GraphEllipseRulerGDI SmallRulerinfo)
        {
            // A ruler takes part only when its info object is non-null and its EllipseRulerShow
            // flag is set, so passing null is the same as hiding that ruler.
            bool isLargeDraw = false;
            bool isSmallDraw = false;
            if (LargeRulerinfo != null)
            {
                if (LargeRulerinfo.EllipseRulerShow) isLargeDraw = true;
            }
            if (SmallRulerinfo != null)
            {
                if (SmallRulerinfo.EllipseRulerShow) isSmallDraw = true;
            }
            // When neither ruler is shown the method leaves here, before any step count or angle
            // is computed.
            if (!isLargeDraw && !isSmallDraw) return;
            #region ellipseRuler count

            // EllipseRulerCounter counts tick positions, so subtracting one gives the number of
            // intervals between large ticks.
            double largeRulerCounter = 0.0;
            if (isLargeDraw) largeRulerCounter = LargeRulerinfo.EllipseRulerCounter - 1;
            double smallRulerCounter = 0.0;
            // For the small ruler, EllipseRulerCounter minus one is the number of small ticks
            // placed inside each large interval.
            if (isSmallDraw) smallRulerCounter = SmallRulerinfo.EllipseRulerCounter - 1;

            // The total interval count is L*(S+1). For example, a large counter of 5 gives L=4 and
            // a small counter of 4 gives S=3, so total = 4 + 4*3 = 16 intervals, or 17 tick
            // positions across the half ellipse.
            double totalEllipseRulerCounter = largeRulerCounter + largeRulerCounter * smallRulerCounter;
            #endregion
            #region radius (Large Ruler)

            // This is an angular step in degrees, not a radius. With 16 intervals, 180/16 = 11.25
            // degrees separate neighbouring ticks.
            double ellipseRulerRadius = 180 / totalEllipseRulerCounter;
            double largeEllipseRulerRadius = 0.0;
            // The tick length is scaled by Zoom. out_radialIn uses half the length because that
            // tick spans the length on both sides of the rim. out_radial and in_radial use the
            // full length on one side. Any other alignment leaves the length at 0.
            if (isLargeDraw)
            switch (LargeRulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.out_radialIn:
                    largeEllipseRulerRadius = LargeRulerinfo.EllipseRulerLength / 2.0 * this.Zoom;
                    break;
                case GraphEllipseAlignments.out_radial:
                case GraphEllipseAlignments.in_radial:
                    largeEllipseRulerRadius = LargeRulerinfo.EllipseRulerLength * this.Zoom;
                    break;
                default:
                    //center radial
                    break;
            }
            #endregion
            #region radius  (Small Ruller)

            // The small ticks use the same length rule as the large ticks, applied to the small
            // ruler's own length and alignment.
            double smallRulerRadius = 0.0;
            if (isSmallDraw)
            switch (SmallRulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.out_radialIn:
                    smallRulerRadius = SmallRulerinfo.EllipseRulerLength / 2.0 * this.Zoom;
                    break;
                case GraphEllipseAlignments.out_radial:
                case GraphEllipseAlignments.in_radial:
                    smallRulerRadius = SmallRulerinfo.EllipseRulerLength * this.Zoom;
                    break;
                default:
                    //center radial
                    break;
            }
            #endregion
            #region Draw Ruler

            PointF st = new PointF();
            PointF ed = new PointF();
            Pen penline = null;
            // The loop bound is inclusive of the total, so both ends of the 180-degree span get a
            // tick: i runs 0..16 in the example above.
            for (int i = 0; i < totalEllipseRulerCounter + 1; i++)
            {
                // Each position is offset by 270 degrees before it goes to Ellipse_PointFCircum
                // together with the ruler's StartAngle. In the example, i=4 gives 11.25*4 + 270 =
                // 315.
                double angle = ellipseRulerRadius * i + 270.0;
                // Every (S+1)-th position is a large tick. With S=3, the positions i = 0, 4, 8, 12
                // and 16 are large and the others are small. When no small ruler is shown, S is 0
                // and every position is large.
                if (i % (smallRulerCounter + 1) == 0)
                {
                    //Large Ruller
                    if (!isLargeDraw) continue;
                    // The pen of the ruler that owns this position is remembered, so the single
                    // DrawLine call at the end of the loop body uses the matching style.
                    penline = LargeRulerinfo.EllipseRulerPenStyle;
                    switch (LargeRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.out_radialIn:
                            // The offset sign picks the side of the rim. out_radialIn puts the
                            // endpoints at +length and -length, so the tick straddles the ellipse
                            // outline.
                            st = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, largeEllipseRulerRadius, LargeRulerinfo.StartAngle);
                            ed = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, -largeEllipseRulerRadius, LargeRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.out_radial:
                            // out_radial runs from the rim (offset 0) to the negative offset.
                            // in_radial runs from the positive offset back to the rim.
                            st = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, 0.0, LargeRulerinfo.StartAngle);
                            ed = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, -largeEllipseRulerRadius, LargeRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.in_radial:
                            st = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, largeEllipseRulerRadius, LargeRulerinfo.StartAngle);
                            ed = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, 0.0, LargeRulerinfo.StartAngle);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    //Small Ruller
                    if (!isSmallDraw) continue;
                    penline = SmallRulerinfo.EllipseRulerPenStyle;
                    switch (SmallRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.out_radialIn:
                            // Small ticks use the same three endpoint layouts as large ticks, with
                            // the small length and the small ruler's StartAngle.
                            st = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, smallRulerRadius, SmallRulerinfo.StartAngle);
                            ed = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, -smallRulerRadius, SmallRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.out_radial:
                            st = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, 0.0, SmallRulerinfo.StartAngle);
                            ed = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, -smallRulerRadius, SmallRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.in_radial:
                            st = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, smallRulerRadius, SmallRulerinfo.StartAngle);
                            ed = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, 0.0, SmallRulerinfo.StartAngle);
                            break;
                        default:
                            break;
                    }
                }
                // Ticks whose ruler is hidden were already skipped by continue, so only visible
                // positions reach this call.
                gr.DrawLine(penline, st, ed);
            }
            #endregion
        }
        /// <summary>
        /// Does the same counting, angle and endpoint work as the overload above, but draws nothing
        /// itself. For each visible tick it invokes ActionIF with the graphics, position index,
        /// total interval count (as int), pen, both endpoints, angle in degrees, and true for a
        /// large tick or false for a small one. When ActionIF is null, nothing is drawn.
        /// </summary>
        public void DrawHalfEllipseRuler(Graphics gr, RectangleF GraphArea, GraphEllipseRulerGDI LargeRulerinfo, GraphEllipseRulerGDI SmallRulerinfo, Action<Graphics, int, int, Pen, PointF, PointF, double, bool> ActionIF)
        {
            bool isLargeDraw = false;
            bool isSmallDraw = false;
            if (LargeRulerinfo != null)
            {
                if (LargeRulerinfo.EllipseRulerShow) isLargeDraw = true;
            }
            if (SmallRulerinfo != null)
            {
                if (SmallRulerinfo.EllipseRulerShow) isSmallDraw = true;
            }
            if (!isLargeDraw && !isSmallDraw) return;
            #region ellipseRuler count

            double largeRulerCounter = 0.0;
            if (isLargeDraw) largeRulerCounter = LargeRulerinfo.EllipseRulerCounter - 1;
            double smallRulerCounter = 0.0;
            if (isSmallDraw) smallRulerCounter = SmallRulerinfo.EllipseRulerCounter - 1;

            double totalEllipseRulerCounter = largeRulerCounter + largeRulerCounter * smallRulerCounter;
            #endregion
            #region radius (Large Ruler)

            // This is the same 180/total angular step as in the drawing overload. The callback
            // receives the total, so it can tell where index i lies along the span.
            double ellipseRulerRadius = 180 / totalEllipseRulerCounter;
            double largeEllipseRulerRadius = 0.0;
            if (isLargeDraw)
            switch (LargeRulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.out_radialIn:
                    largeEllipseRulerRadius = LargeRulerinfo.EllipseRulerLength / 2.0 * this.Zoom;
                    break;
                case GraphEllipseAlignments.out_radial:
                case GraphEllipseAlignments.in_radial:
                    largeEllipseRulerRadius = LargeRulerinfo.EllipseRulerLength * this.Zoom;
                    break;
                default:
                    //center radial
                    break;
            }
            #endregion
            #region radius  (Small Ruller)

            double smallRulerRadius = 0.0;
            if (isSmallDraw)
            switch (SmallRulerinfo.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.out_radialIn:
                    smallRulerRadius = SmallRulerinfo.EllipseRulerLength / 2.0 * this.Zoom;
                    break;
                case GraphEllipseAlignments.out_radial:
                case GraphEllipseAlignments.in_radial:
                    smallRulerRadius = SmallRulerinfo.EllipseRulerLength * this.Zoom;
                    break;
                default:
                    //center radial
                    break;
            }
            #endregion
            #region Draw Ruler

            PointF st = new PointF();
            PointF ed = new PointF();
            Pen penline = null;
            // The positions and the large/small choice match the drawing overload exactly, so a
            // callback that draws a line from st to ed with the given pen reproduces its output.
            for (int i = 0; i < totalEllipseRulerCounter + 1; i++)
            {
                double angle = ellipseRulerRadius * i + 270.0;
                if (i % (smallRulerCounter + 1) == 0)
                {
                    //Large Ruller
                    if (!isLargeDraw) continue;
                    penline = LargeRulerinfo.EllipseRulerPenStyle;
                    switch (LargeRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.out_radialIn:
                            st = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, largeEllipseRulerRadius, LargeRulerinfo.StartAngle);
                            ed = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, -largeEllipseRulerRadius, LargeRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.out_radial:
                            st = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, 0.0, LargeRulerinfo.StartAngle);
                            ed = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, -largeEllipseRulerRadius, LargeRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.in_radial:
                            st = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, largeEllipseRulerRadius, LargeRulerinfo.StartAngle);
                            ed = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, 0.0, LargeRulerinfo.StartAngle);
                            break;
                        default:
                            break;
                    }
                    // The trailing true marks a large-ruler position, which lets the callback
                    // style large ticks differently, for example by adding labels.
                    if (ActionIF != null) ActionIF(gr, i, (int)totalEllipseRulerCounter, penline, st, ed, angle, true);
                }
                else
                {
                    //Small Ruller
                    if (!isSmallDraw) continue;
                    penline = SmallRulerinfo.EllipseRulerPenStyle;
                    switch (SmallRulerinfo.EllipseRulerAlignment)
                    {
                        case GraphEllipseAlignments.out_radialIn:
                            st = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, smallRulerRadius, SmallRulerinfo.StartAngle);
                            ed = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, -smallRulerRadius, SmallRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.out_radial:
                            st = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, 0.0, SmallRulerinfo.StartAngle);
                            ed = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, -smallRulerRadius, SmallRulerinfo.StartAngle);
                            break;
                        case GraphEllipseAlignments.in_radial:
                            st = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, smallRulerRadius, SmallRulerinfo.StartAngle);
                            ed = iasm.MathEx.Ellipse_PointFCircum(GraphArea, angle, 0.0, SmallRulerinfo.StartAngle);
                            break;
                        default:
                            break;
                    }
                    // The trailing false marks a small-ruler position that falls between two large
                    // ticks.
                    if (ActionIF != null) ActionIF(gr, i, (int)totalEllipseRulerCounter, penline, st, ed, angle, false);
                }
            }
            #endregion
        }

        /// <summary>
        /// Draws one text label per entry in Datas, spread evenly across a half ellipse of
        /// this.GraphArea. The ruler settings are built locally from the arguments, and Datas.Count
        /// sets the number of positions. The label rotation is written into Info.Angle for each
        /// label, so the caller's Info object holds the last label's angle after the call.
        /// </summary>
        public void DrawHalfEllipseRulerText(Graphics gr, double EllipseRulerLength,
            GraphEllipseAlignments EllipseRulerAlignment, AngleStart StartAngle,
            List<string> Datas, GraphTextGDI Info)
        {
            GraphEllipseRuler EllipseRuler = new GraphEllipseRuler();
            EllipseRuler.EllipseRulerShow = true;
            EllipseRuler.EllipseRulerLength = EllipseRulerLength;
            EllipseRuler.EllipseRulerAlignment = EllipseRulerAlignment;
            EllipseRuler.StartAngle = StartAngle;

            // Each string gets its own position, so the list order fixes the label order along the
            // arc.
            EllipseRuler.EllipseRulerCounter = Datas.Count;
            if (EllipseRuler == null) return;
            if (!EllipseRuler.EllipseRulerShow) return;
            // An empty list draws nothing.
            if (EllipseRuler.EllipseRulerCounter == 0) return;
            // The step spreads the labels so that the first and last sit at the two ends of the
            // span. For example, 5 labels give 180/4 = 45 degrees, so the labels sit at offsets 0,
            // 45, 90, 135 and 180.
            double ellipseRulerRadius = 180.0 / (EllipseRuler.EllipseRulerCounter - 1);
            #region radius (Large Ruler)

            // The alignment length is scaled by Zoom in the same way as for the tick rulers.
            double rulerRadius = 0.0;
            switch (EllipseRuler.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.out_radialIn:
                    rulerRadius = EllipseRuler.EllipseRulerLength / 2.0 * this.Zoom;
                    break;
                case GraphEllipseAlignments.out_radial:
                case GraphEllipseAlignments.in_radial:
                    rulerRadius = EllipseRuler.EllipseRulerLength * this.Zoom;
                    break;
                default:
                    //center radial
                    break;
            }
            #endregion

            #region Draw Ruler

            PointF st = new PointF();
            for (int i = 0; i < EllipseRuler.EllipseRulerCounter; i++)
            {
                // Labels are offset by 180 degrees here, while the tick methods use 270. Both
                // values go to Ellipse_PointFCircum together with StartAngle.
                double angle = ellipseRulerRadius * i + 180.0;
                switch (EllipseRuler.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.out_radialIn:
                        st = iasm.MathEx.Ellipse_PointFCircum(this.GraphArea, angle, EllipseRuler.StartAngle);
                        break;
                    case GraphEllipseAlignments.out_radial:
                        st = iasm.MathEx.Ellipse_PointFCircum(this.GraphArea, angle, -rulerRadius, EllipseRuler.StartAngle);
                        break;
                    case GraphEllipseAlignments.in_radial:
                        st = iasm.MathEx.Ellipse_PointFCircum(this.GraphArea, angle, rulerRadius, EllipseRuler.StartAngle);
                        break;
                }
                // The label anchor is a point offset from the rim by TextOffset scaled by Zoom.
                // Text placement depends only on this offset, not on the tick alignment.
                PointF dp = iasm.MathEx.Ellipse_PointFCircum(this.GraphArea, angle, (double)(Info.TextOffset * this.Zoom), EllipseRuler.StartAngle);//each PointDraw Text Offset point

                // The text rotation follows the arc angle plus a quarter-turn multiple chosen by
                // StartAngle (0, 90, 180 or 270). For any other StartAngle value, Info.Angle keeps
                // its previous value.
                if (EllipseRuler.StartAngle == AngleStart.In_rightMiddle) Info.Angle = angle + 0;
                else if (EllipseRuler.StartAngle == AngleStart.In_bottom) Info.Angle = angle + 90;
                else if (EllipseRuler.StartAngle == AngleStart.In_leftMiddle) Info.Angle = angle + 180;
                else if (EllipseRuler.StartAngle == AngleStart.In_top) Info.Angle = angle + 270;

                // DrawStringEx receives the shared Info and this.Zoom, so every label uses the
                // same font and format settings apart from its angle.
                ExtensionDrawing.DrawStringEx(gr, Datas[i], dp, Info, this.Zoom);
            }
            #endregion
        }
        /// <summary>
        /// Computes the same evenly spaced label positions, but returns them and optionally hands
        /// each one to ActionIF with the index, count, text, point and angle as a float. The caller
        /// draws the text. The returned list is in Datas order, with one point per label.
        /// </summary>
        public List<PointF> DrawHalfEllipseRulerText(Graphics gr, double EllipseRulerLength,
            GraphEllipseAlignments EllipseRulerAlignment, AngleStart StartAngle,
            List<string>Datas, Action<Graphics, int, int, string, PointF, float> ActionIF, double AngleOffSet = 0.0)
        {
            List<PointF> rlist = new List<PointF>();
            GraphEllipseRuler EllipseRuler = new GraphEllipseRuler();
            EllipseRuler.EllipseRulerShow = true;
            EllipseRuler.EllipseRulerLength = EllipseRulerLength;
            EllipseRuler.EllipseRulerAlignment = EllipseRulerAlignment;
            EllipseRuler.StartAngle = StartAngle;

            // Datas.Count sets both the number of positions and the range of indices used to read
            // Datas inside the loop.
            EllipseRuler.EllipseRulerCounter = Datas.Count;

            if (EllipseRuler == null) return rlist;
                if (!EllipseRuler.EllipseRulerShow) return rlist;
                // An empty Datas returns an empty list, so callers can iterate the result without
                // a null check.
                if (EllipseRuler.EllipseRulerCounter == 0) return rlist;
            double ellipseRulerRadius = 180.0 / (EllipseRuler.EllipseRulerCounter - 1);
            #region radius (Large Ruler)

            // Unlike the drawing overload, this one uses EllipseRulerLength as given and does not
            // scale it by Zoom.
            double rulerRadius = 0.0;
            switch (EllipseRuler.EllipseRulerAlignment)
            {
                case GraphEllipseAlignments.out_radialIn:
                    rulerRadius = EllipseRuler.EllipseRulerLength / 2.0;
                    break;
                case GraphEllipseAlignments.out_radial:
                case GraphEllipseAlignments.in_radial:
                    rulerRadius = EllipseRuler.EllipseRulerLength;
                    break;
                default:
                    //center radial
                    break;
            }
            #endregion

            #region Draw Ruler

            PointF st =new PointF();
            for (int i = 0; i < EllipseRuler.EllipseRulerCounter; i++)
            {
                double angle = ellipseRulerRadius * i + 180.0;
                switch (EllipseRuler.EllipseRulerAlignment)
                {
                    case GraphEllipseAlignments.out_radialIn:
                        // In this overload out_radialIn uses the positive offset, the same as
                        // in_radial, so both put the point on the same side of the rim.
                        st = iasm.MathEx.Ellipse_PointFCircum(this.GraphArea, angle, rulerRadius, EllipseRuler.StartAngle);
                        break;
                    case GraphEllipseAlignments.out_radial:
                        st = iasm.MathEx.Ellipse_PointFCircum(this.GraphArea, angle, -rulerRadius, EllipseRuler.StartAngle);
                        break;
                    case GraphEllipseAlignments.in_radial:
                        st = iasm.MathEx.Ellipse_PointFCircum(this.GraphArea, angle, rulerRadius, EllipseRuler.StartAngle);
                        break;
                }
                // The angle is the raw arc angle (step*i + 180). No StartAngle-based rotation is
                // added here, unlike the drawing overload, so the callback must apply any text
                // rotation itself.
                if (ActionIF != null) ActionIF.Invoke(gr, i, EllipseRuler.EllipseRulerCounter, Datas[i], st, (float)angle);
                // The point is added whether or not a callback was given, so the method also
                // serves purely as a position calculator.
                rlist.Add(st);
            }
            return rlist;
            #endregion
        }
        //0~180 degreee (one shape half radius)
        public PointF DrawHalfEllipseCalCulPoint(double Min, double Max, double Value, double Length, EllipseDirection Direct, double AngleOffSet = 0.0)
        {
            // Converts a value into a point at distance Length from GraphCenter. The degrees per
            // unit are 180/|Max-Min|. For example, Min 0, Max 100 and Value 25 give 1.8 * 25 = 45
            // degrees.
            PointF rPoint = new PointF();
            double sum = 180.0 / Math.Abs(Max - Min);
            double rlength = 0.0;
            double rangle = 0.0;
            rlength = Length;
            // Value is measured from Min and scaled, so Min maps to 0 and Max maps to 180
            // degrees.
            rangle = sum * (Value - Min);

            // In uses the scaled angle directly. Out mirrors it as 180 minus the angle, so in the
            // example 45 becomes 135 and the sweep runs the other way. Both pass In_top and
            // AngleOffSet to Point_NextPointF.
            switch (Direct)
            {
                case EllipseDirection.In:
                    rPoint = iasm.MathEx.Point_NextPointF(this.GraphCenter, rangle, rlength,AngleStart.In_top,AngleOffSet);
                    break;
                case EllipseDirection.Out:
                    rPoint = iasm.MathEx.Point_NextPointF(this.GraphCenter, 180 - rangle, rlength, AngleStart.In_top, AngleOffSet);
                    break;
            }
            return rPoint;
        }
        /// <summary>
        /// Works like the overload above, but measures from the caller's Start point instead of
        /// GraphCenter. This lets a needle or marker be placed relative to any origin.
        /// </summary>
        public PointF DrawHalfEllipseCalCulPoint(double Min, double Max, double Value, double Length,PointF Start, EllipseDirection Direct, double AngleOffSet = 0.0)
        {
            PointF rPoint = new PointF();
            double sum = 180.0 / Math.Abs(Max - Min);
            double rlength = 0.0;
            double rangle = 0.0;
            rlength = Length;
            // The angle is derived the same way: the distance of Value above Min, times
            // 180/|Max-Min| degrees.
            rangle = sum * (Value - Min);

            switch (Direct)
            {
                case EllipseDirection.In:
                    rPoint = iasm.MathEx.Point_NextPointF(Start, rangle, rlength, AngleStart.In_top, AngleOffSet);
                    break;
                case EllipseDirection.Out:
                    rPoint = iasm.MathEx.Point_NextPointF(Start, 180 - rangle, rlength, AngleStart.In_top, AngleOffSet);
                    break;
            }
            return rPoint;
        }
        #endregion
        #region Log Area

        /// <summary>
        /// Entry point for a log ruler on the X axis. The true flag tells CreateLogInfo which axis
        /// the ruler is for.
        /// </summary>
        public void DrawXLogRuller(Graphics gr, float Min, float Max, LogRullerInfo Rullerinfo)
        {
            CoreDrawLogRuller(true, gr, Min, Max, Rullerinfo);
        }
        /// <summary>
        /// Entry point for a log ruler on the Y axis, passing false as the axis flag.
        /// </summary>
        public void DrawYLogRuller(Graphics gr, float Min, float Max, LogRullerInfo Rullerinfo)
        {
            CoreDrawLogRuller(false, gr, Min, Max, Rullerinfo);
        }

        /// <summary>
        /// The LogInfo built from Min and Max supplies the range type and the exponent bounds that
        /// every loop in the drawing method reads.
        /// </summary>
        private void CoreDrawLogRuller(bool isXAxis, Graphics gr, float Min, float Max, LogRullerInfo Rullerinfo)
        {
            LogInfo LInfo = CreateLogInfo(isXAxis, Min, Max);
            CoreDrawLogLargeRuller(gr, LInfo, Rullerinfo);
        }
        /// <summary>
        /// Draws the major ticks for the range type first. After that, if isSmallRuler is set, it
        /// draws the unlabeled ticks at the 2..9 multiples inside each decade.
        /// </summary>
        private void CoreDrawLogLargeRuller(Graphics gr, LogInfo Linfo, LogRullerInfo LRulerinfo)
        {
            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.Large:
                    #region Large Range
                    // For a positive range, each exponent from SmallLog to LargeLog inclusive gets
                    // a labelled tick at 10^k. For example, SmallLog 0 and LargeLog 3 give 1, 10,
                    // 100 and 1000. When FirstNumberTextDraw is false, the lowest one is skipped,
                    // leaving 10, 100 and 1000.
                    int largelogCounter = Linfo.SmallLog;
                    if (!LRulerinfo.FirstNumberTextDraw) largelogCounter += 1;

                    for (; largelogCounter <= Linfo.LargeLog; largelogCounter++)
                    {
                        float linevalue = (float)Math.Pow(10, largelogCounter);
                        #region Corelogrullertext
                        CoreLogRullerTextLine(linevalue, gr, Linfo, LRulerinfo);
                        #endregion
                    }
                    break;
                #endregion
                case Graph3DLogScaleRange.Small:
                    #region Small Range

                    // The Small range always draws every decade from SmallLog to LargeLog,
                    // including the lowest.
                    for (int smalllogCounter = Linfo.SmallLog; smalllogCounter <= Linfo.LargeLog; smalllogCounter++)
                    {
                        float linevalue = (float)Math.Pow(10, smalllogCounter);
                        #region Corelogrullertext

                        CoreLogRullerTextLine(linevalue, gr, Linfo, LRulerinfo);
                        #endregion
                    }
                    // For the Small range, FirstNumberTextDraw instead adds an extra tick at 0.
                    if (LRulerinfo.FirstNumberTextDraw)
                    {
                        float linevalue = (float)0.0;
                        #region Corelogrullertext
                        CoreLogRullerTextLine(linevalue, gr, Linfo, LRulerinfo);
                        #endregion
                    }
                    break;
                #endregion
                case Graph3DLogScaleRange.Mix:
                    #region Mix Range
                    // The Mix range draws the positive decades first, with the same optional skip
                    // of the lowest exponent as the Large range.
                    int mixlogCounter = Linfo.SmallLog;
                    if (!LRulerinfo.FirstNumberTextDraw) mixlogCounter += 1;

                    for (; mixlogCounter <= Linfo.LargeLog; mixlogCounter++)
                    {
                        float linevalue = (float)Math.Pow(10, mixlogCounter);
                        #region Corelogrullertext

                        CoreLogRullerTextLine(linevalue, gr, Linfo, LRulerinfo);
                        #endregion
                    }
                    // A zero tick is always drawn in the Mix range, between the positive and
                    // negative parts.
                    CoreLogRullerTextLine((float)0.0, gr, Linfo, LRulerinfo);

                    // Negative ticks use exponents from -NegativLargeLog up to but not including
                    // -NegativSmallLog, each at -10^k. For example, NegativLargeLog 2 and
                    // NegativSmallLog 0 give k = -2 and -1, so the values are -0.01 and -0.1.
                    for (int negativmixlogCounter = -Linfo.NegativLargeLog; negativmixlogCounter < -Linfo.NegativSmallLog; negativmixlogCounter++)
                    {
                        float linevalue = (float)-Math.Pow(10, negativmixlogCounter);
                        #region Corelogrullertext

                        CoreLogRullerTextLine(linevalue, gr, Linfo, LRulerinfo);
                        #endregion
                    }
                    break;
                #endregion
                case Graph3DLogScaleRange.NegativLarge:
                    #region Negativ Large
                    // The NegativLarge range draws the zero tick first. It then draws the negative
                    // decades, skipping the first exponent when FirstNumberTextDraw is false.
                    CoreLogRullerTextLine((float)0.0, gr, Linfo, LRulerinfo);
                    int negativlargelogCounter = -Linfo.NegativLargeLog;
                    if (!LRulerinfo.FirstNumberTextDraw) negativlargelogCounter += 1;

                    for (; negativlargelogCounter < -Linfo.NegativSmallLog; negativlargelogCounter++)
                    {
                        float linevalue = (float)-Math.Pow(10, negativlargelogCounter);
                        #region Corelogrullertext

                        CoreLogRullerTextLine(linevalue, gr, Linfo, LRulerinfo);
                        #endregion
                    }
                    break;
                #endregion
                case Graph3DLogScaleRange.NegativSmall:
                    #region Negativ Small
                    // NegativSmall uses the same negative loop as NegativLarge, but draws no zero
                    // tick.
                    int negativsmalllogCounter = -Linfo.NegativLargeLog;
                    if (!LRulerinfo.FirstNumberTextDraw) negativsmalllogCounter += 1;
                    for (; negativsmalllogCounter < -Linfo.NegativSmallLog; negativsmalllogCounter++)
                    {
                        float linevalue = (float)-Math.Pow(10, negativsmalllogCounter);
                        #region Corelogrullertext

                        CoreLogRullerTextLine(linevalue, gr, Linfo, LRulerinfo);
                        #endregion
                    }
                    #endregion
                    break;
                // The Original range draws no major ticks. Its small-tick list below also stays
                // empty.
                case Graph3DLogScaleRange.Original:
                    break;
                default:
                    break;
            }
            if (LRulerinfo.isSmallRuler)
            {
                #region Create Value List

                // rdata holds axis coordinates, not values. Each multiple j*10^i for j = 2..9 is
                // passed through ValueToLogPoint before it is stored.
                List<float> rdata = new List<float>();
                switch (Linfo.LogType)
                {
                    case Graph3DLogScaleRange.Large:
                    case Graph3DLogScaleRange.Small:
                        // The upper bound is exclusive, so multiples are made only for the decades
                        // below LargeLog. For example, SmallLog 0 and LargeLog 2 give 2..9 and
                        // 20..90, which is 16 ticks.
                        for (int i = Linfo.SmallLog; i < Linfo.LargeLog; i++)
                        {
                            for (int j = 2; j < 10; j++)
                            {
                                float fvalue = j * (float)Math.Pow(10, i);
                                rdata.Add(ValueToLogPoint(fvalue, Linfo));
                            }
                        }
                        break;
                    case Graph3DLogScaleRange.Mix:
                        for (int i = Linfo.SmallLog; i < Linfo.LargeLog; i++)
                        {
                            for (int j = 2; j < 10; j++)
                            {
                                float fvalue = j * (float)Math.Pow(10, i);
                                rdata.Add(ValueToLogPoint(fvalue, Linfo));
                            }
                        }
                        for (int i = -Linfo.NegativLargeLog; i < -Linfo.NegativSmallLog; i++)
                        {
                            for (int j = 2; j < 10; j++)
                            {
                                // Negative multiples mirror the positive ones as -j*10^i over the
                                // same exponent range that the negative major ticks use.
                                float fvalue = -j * (float)Math.Pow(10, i);
                                rdata.Add(ValueToLogPoint(fvalue, Linfo));
                            }
                        }
                        break;
                    case Graph3DLogScaleRange.NegativLarge:
                    case Graph3DLogScaleRange.NegativSmall:
                        for (int i = -Linfo.NegativLargeLog; i < -Linfo.NegativSmallLog; i++)
                        {
                            for (int j = 2; j < 10; j++)
                            {
                                float fvalue = -j * (float)Math.Pow(10, i);
                                rdata.Add(ValueToLogPoint(fvalue, Linfo));
                            }
                        }
                        break;
                    case Graph3DLogScaleRange.Original:
                        break;
                }
                #endregion
                #region Value List Draw Line

                PointF rp1 = new PointF();
                PointF rp2 = new PointF();

                // RulerLen is the full tick length. Half-type ticks reach half of it on each side
                // of the axis line.
                float sumwidth = LRulerinfo.RulerLen;
                float halfwidth = sumwidth / 2.0f;

                switch (Linfo.Axies)
                {
                    // For the Y case, each coordinate is used as an X position, and the tick runs
                    // vertically through GraphZeroPoint.Y. XRullerDirect chooses whether it
                    // extends both ways or only to one side.
                    case Graph3DAxies.Y:
                        float yhalfwidth = 0.0f;
                        switch (LRulerinfo.SmallRulerType)
                        {
                            case LogSmallRulerTypes.Half:
                                // Half ticks use half of RulerLen, and Full ticks use GraphHeight.
                                // Either size goes through GraphPointHeight and is then divided by
                                // Zoom. Any other type leaves the size at 0.
                                yhalfwidth = GraphPointHeight(halfwidth) / Zoom;
                                break;
                            case LogSmallRulerTypes.Full:
                                yhalfwidth = GraphPointHeight(GraphHeight) / Zoom;
                                break;
                            default:
                                break;
                        }
                        foreach (float item in rdata)
                        {
                            switch (LRulerinfo.XRullerDirect)
                            {
                                case GraphRullerXAlignments.in_out:
                                    rp1 = new PointF(item, GraphZeroPoint.Y + yhalfwidth);
                                    rp2 = new PointF(item, GraphZeroPoint.Y - yhalfwidth);
                                    break;
                                case GraphRullerXAlignments.Out:
                                    rp1 = new PointF(item, GraphZeroPoint.Y + yhalfwidth);
                                    rp2 = new PointF(item, GraphZeroPoint.Y);
                                    break;
                                case GraphRullerXAlignments.In:
                                    rp1 = new PointF(item, GraphZeroPoint.Y - yhalfwidth);
                                    rp2 = new PointF(item, GraphZeroPoint.Y);
                                    break;
                                default:
                                    break;
                            }
                            // A NaN or infinite endpoint returns from the whole method, so the
                            // rest of rdata is not drawn either.
                            if (rp1.isNaNOrInfinity()) return;
                            if (rp2.isNaNOrInfinity()) return;
                            // Small ticks in this case are drawn with RulerPen.
                            gr.DrawLine(LRulerinfo.RulerPen, rp1, rp2);
                        }
                        break;
                    // For the X case, each coordinate is used as a Y position, and the tick runs
                    // horizontally through GraphZeroPoint.X. YRullerDirect chooses in_out, Right
                    // or Left.
                    case Graph3DAxies.X:
                        float xhalfwidth = 0.0f;
                        switch (LRulerinfo.SmallRulerType)
                        {
                            case LogSmallRulerTypes.Half:
                                // Half ticks use half of RulerLen, and Full ticks use GraphWidth.
                                // Either size goes through GraphPointWidth and is then divided by
                                // Zoom.
                                xhalfwidth = GraphPointWidth(halfwidth) / Zoom;
                                break;
                            case LogSmallRulerTypes.Full:
                                xhalfwidth = GraphPointWidth(GraphWidth) / Zoom;
                                break;
                            default:
                                break;
                        }

                        foreach (float item in rdata)
                        {
                            switch (LRulerinfo.YRullerDirect)
                            {
                                case GraphRullerYAlignments.in_out:
                                    rp1 = new PointF(GraphZeroPoint.X - xhalfwidth, item);
                                    rp2 = new PointF(GraphZeroPoint.X + xhalfwidth, item);
                                    break;
                                case GraphRullerYAlignments.Right:
                                    rp1 = new PointF(GraphZeroPoint.X + xhalfwidth, item);
                                    rp2 = new PointF(GraphZeroPoint.X, item);
                                    break;
                                case GraphRullerYAlignments.Left:
                                    rp1 = new PointF(GraphZeroPoint.X - xhalfwidth, item);
                                    rp2 = new PointF(GraphZeroPoint.X, item);
                                    break;
                                default:
                                    break;
                            }
                            if (rp1.isNaNOrInfinity()) return;
                            if (rp2.isNaNOrInfinity()) return;
                            // Small ticks in this case are drawn with SmallRulerPen.
                            gr.DrawLine(LRulerinfo.SmallRulerPen, rp1, rp2);
                        }
                        break;
                    default:
                        break;
                }

                #endregion
            }
        }
        /// <summary>
        /// Turns one value into its position on the axis line and its label text, then draws both
        /// through CoreDrawLogTextLine. The label is the float formatted with LRullerinfo.Format.
        /// For example, the format "0.0" turns 100 into "100.0".
        /// </summary>
        private void CoreLogRullerTextLine(float Data, Graphics gr, LogInfo Linfo, LogRullerInfo LRullerinfo)
        {
            float tilepointvalue= ValueToLogPoint(Data, Linfo);
            PointF fpoint = new PointF();
            // As with the small ticks, the Y case puts the coordinate in X at GraphZeroPoint.Y,
            // and the X case puts it in Y at GraphZeroPoint.X.
            switch (Linfo.Axies)
            {
                case Graph3DAxies.Y:
                    fpoint = new PointF(tilepointvalue, GraphZeroPoint.Y);
                    break;
                case Graph3DAxies.X:
                    fpoint = new PointF(GraphZeroPoint.X, tilepointvalue);
                    break;
                default:
                    break;
            }
            CoreDrawLogTextLine(Data.ToString(LRullerinfo.Format), gr,
                fpoint, Linfo, LRullerinfo);
        }

        /// <summary>
        /// Draws the optional label and then the major tick line at Location. The tick is drawn
        /// whether or not isTextShow is set, so hiding text keeps the ticks.
        /// </summary>
        private void CoreDrawLogTextLine(string Text, Graphics gr, PointF Location, LogInfo Linfo, LogRullerInfo LRulerinfo)
        {
            if (LRulerinfo.isTextShow)
            {
                PointF ctextpoint = new PointF();
                // The label is shifted away from the tick by TextOffset converted with
                // GraphPointWidth. The shift is along Y for the Y case and along X for the X case.
                switch (Linfo.Axies)
                {
                    case Graph3DAxies.Y:
                        ctextpoint = new PointF(Location.X, Location.Y + GraphPointWidth(LRulerinfo.TextOffset));
                        break;
                    case Graph3DAxies.X:
                        ctextpoint = new PointF(Location.X + GraphPointWidth(LRulerinfo.TextOffset), Location.Y);
                        break;
                    default:
                        break;
                }
                ExtensionDrawing.DrawStringEx(gr, Text, ctextpoint, LRulerinfo.Textinfo, Zoom);
            }
            // This is the full tick length taken from RulerLen. Half-type ticks use half of it on
            // each side.
            float halfwidth = LRulerinfo.RulerLen;
            float hhalfwidth = halfwidth / 2.0f;

            PointF rp1 = new PointF();
            PointF rp2 = new PointF();

            switch (Linfo.Axies)
            {
                case Graph3DAxies.Y:
                    float thalfwidth = 0.0f;
                    // Major ticks use RulerType, while small ticks use SmallRulerType, so the two
                    // tick sizes can be set separately. Full-type major ticks here also span
                    // GraphHeight divided by Zoom.
                    switch (LRulerinfo.RulerType)
                    {
                        case LogSmallRulerTypes.Half:
                            thalfwidth = GraphPointHeight(hhalfwidth) / Zoom;
                            break;
                        case LogSmallRulerTypes.Full:
                            thalfwidth = GraphPointHeight(GraphHeight) / Zoom;
                            break;
                        default:
                            break;
                    }

                    switch (LRulerinfo.XRullerDirect)
                    {
                        case GraphRullerXAlignments.in_out:
                            rp1 = new PointF(Location.X, GraphZeroPoint.Y + thalfwidth);
                            rp2 = new PointF(Location.X, GraphZeroPoint.Y - thalfwidth);
                            break;
                        case GraphRullerXAlignments.Out:
                            rp1 = new PointF(Location.X, GraphZeroPoint.Y + thalfwidth);
                            rp2 = new PointF(Location.X, GraphZeroPoint.Y);
                            break;
                        case GraphRullerXAlignments.In:
                            rp1 = new PointF(Location.X, GraphZeroPoint.Y - thalfwidth);
                            rp2 = new PointF(Location.X, GraphZeroPoint.Y);
                            break;
                        default:
                            break;
                    }
                    break;
                case Graph3DAxies.X:
                    float xhalfwidth = 0.0f;
                    // In the X case, the tick size comes from GraphPointWidth, using either half
                    // of RulerLen or GraphWidth, divided by Zoom.
                    switch (LRulerinfo.RulerType)
                    {
                        case LogSmallRulerTypes.Half:
                            xhalfwidth = GraphPointWidth(hhalfwidth) / Zoom;
                            break;
                        case LogSmallRulerTypes.Full:
                            xhalfwidth = GraphPointWidth(GraphWidth) / Zoom;
                            break;
                        default:
                            break;
                    }
                    switch (LRulerinfo.YRullerDirect)
                    {
                        case GraphRullerYAlignments.in_out:
                            rp1 = new PointF(GraphZeroPoint.X - xhalfwidth, Location.Y);
                            rp2 = new PointF(GraphZeroPoint.X + xhalfwidth, Location.Y);
                            break;
                        case GraphRullerYAlignments.Right:
                            rp1 = new PointF(GraphZeroPoint.X + xhalfwidth, Location.Y);
                            rp2 = new PointF(GraphZeroPoint.X, Location.Y);
                            break;
                        case GraphRullerYAlignments.Left:
                            rp1 = new PointF(GraphZeroPoint.X - xhalfwidth, Location.Y);
                            rp2 = new PointF(GraphZeroPoint.X, Location.Y);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            // The NaN and infinity checks run after the label is drawn, so they affect only this
            // one tick line.
            if (rp1.isNaNOrInfinity()) return;
            if (rp2.isNaNOrInfinity()) return;
            gr.DrawLine(LRulerinfo.RulerPen, rp1, rp2);
        }
        /// <summary>
        /// Public wrapper that converts a value into an X-axis log coordinate between Min and Max
        /// by passing true as the axis flag. This float overload narrows the double result back to
        /// float.
        /// </summary>
        public float TransXValueToLogPoint(float XData, float Min, float Max)
        {
            return (float)ValueToLogPoint(true, XData, Min, Max);
        }
        /// <summary>
        /// Double overload of the X conversion. It returns the ValueToLogPoint result without
        /// narrowing.
        /// </summary>
        public double TransXValueToLogPoint(double XData, double Min, double Max)
        {
            return ValueToLogPoint(true, XData, Min, Max);
        }
        /// <summary>
        /// Y-axis counterpart of the X conversion, passing false as the axis flag and narrowing the
        /// result to float.
        /// </summary>
        public float TransYValueToLogPoint(float YData, float Min, float Max)
        {
            return (float)ValueToLogPoint(false, YData, Min, Max);
        }
        /// <summary>
        /// Double overload of the Y conversion, with the same false axis flag.
        /// </summary>
        public double TransYValueToLogPoint(double YData, double Min, double Max)
        {
            return ValueToLogPoint(false, YData, Min, Max);
        }
        #endregion
    }
}
