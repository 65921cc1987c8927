/*
 * Renders the control's whole scene onto a supplied Graphics: each stored item in list order, then
 * resize handles for the selection, then an optional ruler band, then an optional grid.
 * Coordinates kept on items and on the ruler and grid bounds are in item space and pass through
 * HSTransPointF or HSTransRectangleF just before drawing. Subscribers are notified before and
 * after the whole pass and before and after each item, and an item handler can set Cancel to
 * suppress that item. Text items are the only ones this pass writes back to, updating End and
 * sometimes FontSize from measured text.
 */
using sydetro.Win.Tool.UI;
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace sydetro.Win.Tool.UI
{
    public partial class GraphicsControl : PanelD
    {
        /// <summary>
        /// Draws one full frame. isPreview is copied into isPreviewSeq for the duration of the call
        /// and cleared at the end, so other members consulted while painting can tell a preview
        /// pass from a normal one. R is only widened to a RectangleF and handed to the event
        /// arguments; nothing here clips to it.
        /// </summary>
        void HSPaint(Graphics G, Rectangle R, bool isPreview = false)
        {
            this.isPreviewSeq = isPreview;
            #region 드로잉 이벤트
            RectangleF rectF = R;
            Graphics g = G;
            // The same argument object is passed again to the after-drawing event further down, so
            // a handler can carry state from the before event to the after event through it.
            Type.HSGraphicsDrawings HS_GraphicsDrawing = new Type.HSGraphicsDrawings(this, rectF, g);
            this.Fire_HS_GraphicsDrawing(HS_GraphicsDrawing);
            // Items are painted in list order, so later entries cover earlier ones; reordering
            // HSItem changes the stacking.
            for (int i = 0; i < HSItem.Count; i++) // 리스트에 저장된 아이템을 출력한다.
            {
                if (HSItem[i].isVisble)
                {
                    // A fresh argument is built for each item, so one handler's Cancel does not
                    // carry over to the next item.
                    Type.HSItemDrawing HS_ItemDrawing = new Type.HSItemDrawing(this, rectF, g, HSItem[i]);
                    this.Fire_HS_ItemDrawing(HS_ItemDrawing);
                    // When a handler cancels, neither the shape nor the after-item event is
                    // produced for this item.
                    if (HS_ItemDrawing.Cancel == false)
                    {
                        if (HSItem[i].type == Type.DrawType.Line) // 라인인 경우
                        {
                            // A line with a single point draws nothing, not even its label.
                            if (HSItem[i].Lines.Length == 1)
                            {
                            }
                            else
                            {
                                // The curve passes through every point in Lines, starting at
                                // offset 0 with Length - 1 segments, bent by the LineCurve
                                // tension. The pen uses Colors and LineWidth directly, without the
                                // Argb alpha that filled shapes apply.
                                g.DrawCurve(new Pen(HSItem[i].Colors, HSItem[i].LineWidth), HSTransPointF(HSItem[i].Lines), 0, HSItem[i].Lines.Length - 1, LineCurve);
                                // The label is centred on the midpoint of Start and End rather
                                // than on the curve's points, so Start and End must be kept in
                                // step with Lines for the label to sit on the line.
                                if (HSItem[i].isText == true)
                                {
                                    string str = HSItem[i].Name;
                                    Font font = new Font("나눔고딕", 7f, FontStyle.Regular);
                                    PointF sPt = new PointF();
                                    PointF ePt = new PointF();
                                    sPt = HSTransPointF(HSItem[i].Start);
                                    ePt = HSTransPointF(HSItem[i].End);
                                    // Centring trace: a transformed Start (100,40), End (200,80)
                                    // and a label measuring 30 by 10 give x = 100 + 50 - 15 = 135
                                    // and y = 40 + 20 - 5 = 55, so the text's centre lands on the
                                    // midpoint (150,60). Circles and rectangles below repeat this
                                    // formula.
                                    g.DrawString(str, font, new Pen(Color.Black).Brush, new PointF(sPt.X + (ePt.X - sPt.X) / 2 - g.MeasureString(str, font).Width / 2, sPt.Y + (ePt.Y - sPt.Y) / 2 - g.MeasureString(str, font).Height / 2));
                                }
                            }
                        }
                        else if (HSItem[i].type == Type.DrawType.Circle) // 원인 경우
                        {
                            // Circles are drawn in the box spanned by Start and End. The style
                            // chooses outline only, solid fill or hatch fill, and any other style
                            // draws nothing.
                            if (HSItem[i].typeStyle == Type.DrawTypeStyle.BorderType)
                            {
                                // An outline is drawn only when BorderColor has non-zero alpha.
                                // Its alpha is then replaced by Argb through Color.FromArgb(alpha,
                                // color), so Argb must lie in 0 to 255.
                                if (HSItem[i].BorderColor.A != 0)
                                {
                                    // The box is recomputed once per coordinate; every call gives
                                    // the same box because Start and End do not change in between.
                                    g.DrawEllipse(new Pen(Color.FromArgb(HSItem[i].Argb, HSItem[i].BorderColor), HSItem[i].BorderSize), HSTransRectangleF(HSItem[i].Start, HSItem[i].End).X, HSTransRectangleF(HSItem[i].Start, HSItem[i].End).Y, HSTransRectangleF(HSItem[i].Start, HSItem[i].End).Width, HSTransRectangleF(HSItem[i].Start, HSItem[i].End).Height);
                                }
                                if (HSItem[i].isText == true)
                                {
                                    string str = HSItem[i].Name;
                                    Font font = new Font("나눔고딕", 8f, FontStyle.Bold);
                                    PointF sPt = new PointF();
                                    PointF ePt = new PointF();
                                    sPt = HSTransPointF(HSItem[i].Start);
                                    ePt = HSTransPointF(HSItem[i].End);
                                    g.DrawString(str, font, new Pen(Color.Black).Brush, new PointF(sPt.X + (ePt.X - sPt.X) / 2 - g.MeasureString(str, font).Width / 2, sPt.Y + (ePt.Y - sPt.Y) / 2 - g.MeasureString(str, font).Height / 2));
                                }
                            }
                            else if (HSItem[i].typeStyle == Type.DrawTypeStyle.FillType)
                            {
                                // Fill and outline are gated separately on the alpha of Colors and
                                // of BorderColor, so a transparent fill still leaves the outline
                                // and the other way round. Both are drawn with Argb as their
                                // alpha.
                                if (HSItem[i].Colors.A != 0)
                                {
                                    g.FillEllipse(new Pen(Color.FromArgb(HSItem[i].Argb, HSItem[i].Colors)).Brush, HSTransRectangleF(HSItem[i].Start, HSItem[i].End));
                                }
                                if (HSItem[i].BorderColor.A != 0)
                                {
                                    // The outline is drawn after the fill so it stays visible on
                                    // top of it.
                                    g.DrawEllipse(new Pen(Color.FromArgb(HSItem[i].Argb, HSItem[i].BorderColor), HSItem[i].BorderSize), HSTransRectangleF(HSItem[i].Start, HSItem[i].End).ToRectangle());
                                }
                                if (HSItem[i].isText == true)
                                {
                                    string str = HSItem[i].Name;
                                    Font font = new Font("나눔고딕", 8f, FontStyle.Bold);
                                    PointF sPt = new PointF();
                                    PointF ePt = new PointF();
                                    sPt = HSTransPointF(HSItem[i].Start);
                                    ePt = HSTransPointF(HSItem[i].End);
                                    g.DrawString(str, font, new Pen(Color.Black).Brush, new PointF(sPt.X + (ePt.X - sPt.X) / 2 - g.MeasureString(str, font).Width / 2, sPt.Y + (ePt.Y - sPt.Y) / 2 - g.MeasureString(str, font).Height / 2));
                                }
                            }
                            else if (HSItem[i].typeStyle == Type.DrawTypeStyle.PattenType)
                            {
                                // The hatch fill has no alpha check: it is always painted, with
                                // the pattern in Colors over HatchBackColor, and Argb does not
                                // apply to it.
                                g.FillEllipse(new HatchBrush(HSItem[i].hatch, HSItem[i].Colors, HSItem[i].HatchBackColor), HSTransRectangleF(HSItem[i].Start,HSItem[i].End));
                                if (HSItem[i].BorderColor.A != 0)
                                {
                                    g.DrawEllipse(new Pen(Color.FromArgb(HSItem[i].Argb, HSItem[i].BorderColor), HSItem[i].BorderSize), HSTransRectangleF(HSItem[i].Start, HSItem[i].End).ToRectangle());
                                }
                                if (HSItem[i].isText == true)
                                {
                                    string str = HSItem[i].Name;
                                    Font font = new Font("나눔고딕", 8f, FontStyle.Bold);
                                    PointF sPt = new PointF();
                                    PointF ePt = new PointF();
                                    sPt = HSTransPointF(HSItem[i].Start);
                                    ePt = HSTransPointF(HSItem[i].End);
                                    g.DrawString(str, font, new Pen(Color.Black).Brush, new PointF(sPt.X + (ePt.X - sPt.X) / 2 - g.MeasureString(str, font).Width / 2, sPt.Y + (ePt.Y - sPt.Y) / 2 - g.MeasureString(str, font).Height / 2));
                                }
                            }
                            else // 색이 없을 시
                            {
                                //아무것도 안함
                            }
                        }
                        else if (HSItem[i].type == Type.DrawType.Rectangle) // 사각형인 경우
                        {
                            // With BorderType, a rectangle whose rulertype is Ruller is drawn as a
                            // distance ruler. That path also needs a non-transparent BorderColor,
                            // even though it draws in fixed black and green.
                            if (HSItem[i].typeStyle == Type.DrawTypeStyle.BorderType)
                            {
                                if (HSItem[i].BorderColor.A != 0)
                                {
                                    if (HSItem[i].rulertype == Type.DrawType.Ruller)
                                    {
                                        // The distance is measured between the untransformed Start
                                        // and End and multiplied by _MagnifierScale before it is
                                        // labelled in millimetres. An HSDistance of 12.5 with a
                                        // scale of 2 prints "25.00mm".
                                        float dis = HSDistance(HSItem[i].Start, HSItem[i].End) * (float)_MagnifierScale;
                                        PointF s = HSTransPointF(HSItem[i].Start);
                                        PointF e = HSTransPointF(HSItem[i].End);
                                        g.DrawLine(new Pen(Color.Black), s, e);
                                        // Label placement follows the drag direction. Right and
                                        // down puts it 20 pixels above the start point. Right and
                                        // up or level puts it 10 pixels below the start point. Any
                                        // leftward or vertical drag draws it at the start point
                                        // itself.
                                        if (s.X<e.X)
                                        {
                                            if (s.Y<e.Y)
                                            {
                                                g.DrawString(dis.ToString("0.00")+"mm", new Font("나눔고딕",10), new Pen(Color.Green).Brush, new PointF(s.X, s.Y - 20));
                                            }
                                            else
                                                g.DrawString(dis.ToString("0.00") + "mm", new Font("나눔고딕", 10), new Pen(Color.Green).Brush, new PointF(s.X, s.Y + 10));
                                        }
                                        else
                                        {
                                            g.DrawString(dis.ToString("0.00") + "mm", new Font("나눔고딕", 10), new Pen(Color.Green).Brush, new PointF(s.X, s.Y));
                                        }
                                        // Two 6 by 6 dots centred on the ends mark the measured
                                        // points. They are drawn last so they sit over the line
                                        // and the label.
                                        g.FillEllipse(new Pen(Color.Green).Brush, s.X - 3, s.Y - 3, 6, 6);
                                        g.FillEllipse(new Pen(Color.Green).Brush, e.X - 3, e.Y - 3, 6, 6);
                                    }
                                    else
                                        g.DrawRectangle(new Pen(Color.FromArgb(HSItem[i].Argb, HSItem[i].BorderColor), HSItem[i].BorderSize), HSTransRectangleF(HSItem[i].Start, HSItem[i].End).X, HSTransRectangleF(HSItem[i].Start, HSItem[i].End).Y, HSTransRectangleF(HSItem[i].Start, HSItem[i].End).Width, HSTransRectangleF(HSItem[i].Start, HSItem[i].End).Height);
                                }
                                // The name label is drawn whenever isText is set, even when a
                                // transparent border skipped the outline or the ruler.
                                if (HSItem[i].isText == true)
                                {
                                    string str = HSItem[i].Name;
                                    Font font = new Font("나눔고딕", 8f, FontStyle.Bold);
                                    PointF sPt = new PointF();
                                    PointF ePt = new PointF();
                                    sPt = HSTransPointF(HSItem[i].Start);
                                    ePt = HSTransPointF(HSItem[i].End);
                                    g.DrawString(str, font, new Pen(Color.Black).Brush, new PointF(sPt.X + (ePt.X - sPt.X) / 2 - g.MeasureString(str, font).Width / 2, sPt.Y + (ePt.Y - sPt.Y) / 2 - g.MeasureString(str, font).Height / 2));
                                }
                            }
                            else if (HSItem[i].typeStyle == Type.DrawTypeStyle.FillType)
                            {
                                if (HSItem[i].Colors.A != 0)
                                {
                                    // The fill brush is taken from a pen whose width is
                                    // BorderSize, and only its colour, Colors with Argb alpha,
                                    // affects the fill.
                                    g.FillRectangle(new Pen(Color.FromArgb(HSItem[i].Argb, HSItem[i].Colors), HSItem[i].BorderSize).Brush, HSTransRectangleF(HSItem[i].Start, HSItem[i].End));
                                }
                                if (HSItem[i].BorderColor.A != 0)
                                {
                                    g.DrawRectangle(new Pen(Color.FromArgb(HSItem[i].Argb, HSItem[i].BorderColor), HSItem[i].BorderSize), HSTransRectangleF(HSItem[i].Start, HSItem[i].End).ToRectangle());
                                }
                                if (HSItem[i].isText == true)
                                {
                                    string str = HSItem[i].Name;
                                    Font font = new Font("나눔고딕", 8f, FontStyle.Bold);
                                    PointF sPt = new PointF();
                                    PointF ePt = new PointF();
                                    sPt = HSTransPointF(HSItem[i].Start);
                                    ePt = HSTransPointF(HSItem[i].End);
                                    g.DrawString(str, font, new Pen(Color.Black).Brush, new PointF(sPt.X + (ePt.X - sPt.X) / 2 - g.MeasureString(str, font).Width / 2, sPt.Y + (ePt.Y - sPt.Y) / 2 - g.MeasureString(str, font).Height / 2));
                                }

                            }
                            else if (HSItem[i].typeStyle == Type.DrawTypeStyle.PattenType)
                            {
                                // As with circles, the hatched rectangle is filled whatever the
                                // alpha values are.
                                g.FillRectangle(new HatchBrush(HSItem[i].hatch, HSItem[i].Colors, HSItem[i].HatchBackColor),HSTransRectangleF( HSItem[i].Start,HSItem[i].End));
                                if (HSItem[i].BorderColor.A != 0)
                                {
                                    g.DrawRectangle(new Pen(Color.FromArgb(HSItem[i].Argb, HSItem[i].BorderColor), HSItem[i].BorderSize), HSTransRectangleF(HSItem[i].Start, HSItem[i].End).ToRectangle());

                                }
                                if (HSItem[i].isText == true)
                                {
                                    string str = HSItem[i].Name;
                                    Font font = new Font("나눔고딕", 8f, FontStyle.Bold);
                                    PointF sPt = new PointF();
                                    PointF ePt = new PointF();
                                    sPt = HSTransPointF(HSItem[i].Start);
                                    ePt = HSTransPointF(HSItem[i].End);
                                    g.DrawString(str, font, new Pen(Color.Black).Brush, new PointF(sPt.X + (ePt.X - sPt.X) / 2 - g.MeasureString(str, font).Width / 2, sPt.Y + (ePt.Y - sPt.Y) / 2 - g.MeasureString(str, font).Height / 2));
                                }
                            }
                            else // 색이 없을 시
                            {
                                //아무것도 안함
                            }
                        }
                        else if (HSItem[i].type == Type.DrawType.Polygon) // 다각형인 경우
                        {
                            // Polygons are drawn from their own Lines points, not from the
                            // Start/End box. FillType uses a solid brush, and every other style,
                            // BorderType included, uses the hatch.
                            if (HSItem[i].typeStyle == Type.DrawTypeStyle.FillType)
                            {
                                if (HSItem[i].Colors.A != 0)
                                {
                                    // FillPolygon and DrawPolygon close the shape from the last
                                    // point back to the first, so Lines need not repeat its first
                                    // point.
                                    g.FillPolygon(new SolidBrush(Color.FromArgb(HSItem[i].Argb, HSItem[i].Colors)), HSTransPointF(HSItem[i].Lines));
                                }
                                if (HSItem[i].BorderColor.A != 0)
                                {
                                    g.DrawPolygon(new Pen(Color.FromArgb(HSItem[i].Argb, HSItem[i].BorderColor), HSItem[i].BorderSize), HSTransPointF(HSItem[i].Lines));
                                }
                                if (HSItem[i].isText == true)
                                {
                                    string str = HSItem[i].Name;
                                    Font font = new Font("나눔고딕", 8f, FontStyle.Bold);
                                    var points = HSTransPointF(HSItem[i].Lines);
                                    // The label is centred horizontally between points 0 and 1 and
                                    // vertically between points 0 and 3, treating the first four
                                    // points as box corners. Lines therefore needs at least four
                                    // points when isText is set. For example, the points (0,0),
                                    // (40,0), (40,20), (0,20) centre the text on (20,10).
                                    g.DrawString(str, font, new Pen(Color.Black).Brush, new PointF(points[0].X + (points[1].X - points[0].X) / 2 - g.MeasureString(str, font).Width / 2, points[0].Y + (points[3].Y - points[0].Y) / 2 - g.MeasureString(str, font).Height / 2));
                                }
                            }
                            else
                            {
                                if (HSItem[i].Colors.A != 0)
                                {
                                    // In this branch the hatch fill is gated on the alpha of
                                    // Colors. The outline is also drawn in Colors at width 1 but
                                    // is gated on the alpha of BorderColor, so both alphas must be
                                    // non-zero to get both parts.
                                    g.FillPolygon(new HatchBrush(HSItem[i].hatch, HSItem[i].Colors, HSItem[i].HatchBackColor), HSTransPointF(HSItem[i].Lines));
                                }
                                if (HSItem[i].BorderColor.A != 0)
                                {
                                    g.DrawPolygon(new Pen(HSItem[i].Colors), HSTransPointF(HSItem[i].Lines));
                                }
                                if (HSItem[i].isText == true)
                                {
                                    string str = HSItem[i].Name;
                                    Font font = new Font("나눔고딕", 8f, FontStyle.Bold);
                                    var points = HSTransPointF(HSItem[i].Lines);
                                    g.DrawString(str, font, new Pen(Color.Black).Brush, new PointF(points[0].X + (points[1].X - points[0].X) / 2 - g.MeasureString(str, font).Width / 2, points[0].Y + (points[3].Y - points[0].Y) / 2 - g.MeasureString(str, font).Height / 2));

                                }
                            }
                        }
                        else if (HSItem[i].type == Type.DrawType.MultiPolygon) // 다각형인 경우
                        {
                         
                            // Multi-polygons follow the polygon rules for fill and outline but
                            // place their label from the extent of all their points.
                            if (HSItem[i].typeStyle == Type.DrawTypeStyle.FillType)
                            {
                                if (HSItem[i].Colors.A != 0)
                                {
                                    g.FillPolygon(new SolidBrush(Color.FromArgb(HSItem[i].Argb, HSItem[i].Colors)), HSTransPointF(HSItem[i].Lines));
                                }
                                if (HSItem[i].BorderColor.A != 0)
                                {
                                    // Unlike the single polygon, this outline ignores BorderSize
                                    // and is one pixel wide.
                                    g.DrawPolygon(new Pen(Color.FromArgb(HSItem[i].Argb, HSItem[i].BorderColor)), HSTransPointF(HSItem[i].Lines));
                                }
                                if (HSItem[i].isText == true)
                                {
                                    string str = HSItem[i].Name;
                                    PointF sPt = new PointF();
                                    PointF ePt = new PointF();
                                    // Entries 0 and 1 returned by HSPointMinMax are transformed
                                    // and used as the two corners between which the label is
                                    // centred, with the same arithmetic as the Start/End labels.
                                    var pts = HSPointMinMax(HSItem[i].Lines);
                                    sPt = HSTransPointF(pts[0]);
                                    ePt = HSTransPointF(pts[1]);
                                    Font font = new Font("나눔고딕", 8f, FontStyle.Bold);
                                    g.DrawString(str, font, new Pen(Color.Black).Brush, new PointF(sPt.X + (ePt.X - sPt.X) / 2 - g.MeasureString(str, font).Width / 2, sPt.Y + (ePt.Y - sPt.Y) / 2 - g.MeasureString(str, font).Height / 2));
                                }
                            }
                            else
                            {
                                if (HSItem[i].Colors.A != 0)
                                {
                                    g.FillPolygon(new HatchBrush(HSItem[i].hatch, HSItem[i].Colors, HSItem[i].HatchBackColor), HSTransPointF(HSItem[i].Lines));
                                }
                                if (HSItem[i].BorderColor.A != 0)
                                {
                                    g.DrawPolygon(new Pen(HSItem[i].Colors), HSTransPointF(HSItem[i].Lines));
                                }
                                if (HSItem[i].isText == true)
                                {
                                    string str = HSItem[i].Name;
                                    PointF sPt = new PointF();
                                    PointF ePt = new PointF();
                                    var pts = HSPointMinMax(HSItem[i].Lines);
                                    sPt = HSTransPointF(pts[0]);
                                    ePt = HSTransPointF(pts[1]);
                                    Font font = new Font("나눔고딕", 8f, FontStyle.Bold);
                                    g.DrawString(str, font, new Pen(Color.Black).Brush, new PointF(sPt.X + (ePt.X - sPt.X) / 2 - g.MeasureString(str, font).Width / 2, sPt.Y + (ePt.Y - sPt.Y) / 2 - g.MeasureString(str, font).Height / 2));
                                }

                            }   
                        }
                        else if (HSItem[i].type == Type.DrawType.Triangle) // 삼각형인 경우
                        {
                            // The triangle is built in item space from the Start/End box and
                            // transformed only when drawn. Example: Start (10,20) and End (50,80)
                            // give an apex at (30,20), base right (50,80) and base left (10,80).
                            // The apex is always on the top row of the box.
                            PointF[] mpoints = new PointF[3];
                            mpoints[0].X = Math.Min(HSItem[i].Start.X, HSItem[i].End.X) + (float)Math.Abs(HSItem[i].Start.X - HSItem[i].End.X) / 2;
                            mpoints[0].Y = Math.Min(HSItem[i].Start.Y, HSItem[i].End.Y);
                            // Min and Max make the triangle independent of which corner Start
                            // holds, so a drag in any direction gives the same upright triangle.
                            mpoints[1].X = Math.Max(HSItem[i].Start.X, HSItem[i].End.X);
                            mpoints[1].Y = Math.Max(HSItem[i].Start.Y, HSItem[i].End.Y);
                            mpoints[2].X = Math.Min(HSItem[i].Start.X, HSItem[i].End.X);
                            mpoints[2].Y = mpoints[1].Y;
                         
                               
                            // Triangle styles mirror the polygon styles: FillType is solid and
                            // anything else is hatched, with the points transformed at each draw
                            // call.
                            if (HSItem[i].typeStyle == Type.DrawTypeStyle.FillType)
                            {
                                if (HSItem[i].Colors.A != 0)
                                {
                                    g.FillPolygon(new SolidBrush(Color.FromArgb(HSItem[i].Argb, HSItem[i].Colors)), HSTransPointF(mpoints));
                                }
                                if (HSItem[i].BorderColor.A != 0)
                                {
                                    g.DrawPolygon(new Pen(Color.FromArgb(HSItem[i].Argb, HSItem[i].BorderColor)), HSTransPointF(mpoints));
                                }
                                if (HSItem[i].isText == true)
                                {
                                    string str = HSItem[i].Name;
                                    PointF sPt = new PointF();
                                    PointF ePt = new PointF();
                                    sPt = HSTransPointF(mpoints[0]);
                                    ePt = HSTransPointF(mpoints[2]);
                                    Font font = new Font("나눔고딕", 8f, FontStyle.Bold);
                                    // The label is moved left by half its width so it is centred
                                    // on the apex X. Its top sits at the base Y, since sPt.Y +
                                    // (ePt.Y - sPt.Y) equals ePt.Y. With an apex at (30,20) and a
                                    // base at Y 80 on screen, a label 20 pixels wide is drawn from
                                    // (20,80), just below the base.
                                    g.DrawString(str, font, new Pen(Color.Black).Brush, new PointF(sPt.X - g.MeasureString(str, font).Width / 2, sPt.Y +(ePt.Y-sPt.Y)));
                                }
                            }
                            else
                            {
                                if (HSItem[i].Colors.A != 0)
                                {
                                    g.FillPolygon(new HatchBrush(HSItem[i].hatch, HSItem[i].Colors, HSItem[i].HatchBackColor), HSTransPointF(mpoints));
                                }
                                if (HSItem[i].BorderColor.A != 0)
                                {
                                    g.DrawPolygon(new Pen(HSItem[i].Colors), HSTransPointF(mpoints));
                                }
                                if (HSItem[i].isText == true)
                                {
                                    string str = HSItem[i].Name;
                                    PointF sPt = new PointF();
                                    PointF ePt = new PointF();
                                    sPt = HSTransPointF(mpoints[0]);
                                    ePt = HSTransPointF(mpoints[2]);
                                    Font font = new Font("나눔고딕", 8f, FontStyle.Bold);
                                    g.DrawString(str, font, new Pen(Color.Black).Brush, new PointF(sPt.X - g.MeasureString(str, font).Width / 2, sPt.Y + (ePt.Y - sPt.Y)));

                                }
                            }
                        }
                        else if (HSItem[i].type == Type.DrawType.Cross) // 점인 경우
                        {
                            // The cross marker has four 8-pixel arms in BorderColor radiating from
                            // the transformed Start. They are in screen pixels, so the marker
                            // keeps its size at any zoom, and End is not used.
                            g.DrawLine(new Pen(HSItem[i].BorderColor, 1), HSTransPointF(HSItem[i].Start).X, HSTransPointF(HSItem[i].Start).Y , HSTransPointF(HSItem[i].Start).X + 8, HSTransPointF(HSItem[i].Start).Y);
                            g.DrawLine(new Pen(HSItem[i].BorderColor, 1), HSTransPointF(HSItem[i].Start).X, HSTransPointF(HSItem[i].Start).Y , HSTransPointF(HSItem[i].Start).X - 8, HSTransPointF(HSItem[i].Start).Y);
                            g.DrawLine(new Pen(HSItem[i].BorderColor, 1), HSTransPointF(HSItem[i].Start).X , HSTransPointF(HSItem[i].Start).Y, HSTransPointF(HSItem[i].Start).X, HSTransPointF(HSItem[i].Start).Y + 8);
                            g.DrawLine(new Pen(HSItem[i].BorderColor, 1), HSTransPointF(HSItem[i].Start).X , HSTransPointF(HSItem[i].Start).Y, HSTransPointF(HSItem[i].Start).X, HSTransPointF(HSItem[i].Start).Y - 8);
                            // A 6 by 6 dot in Colors is centred on the same point, over the arms.
                            g.FillEllipse(new Pen(HSItem[i].Colors).Brush, HSTransPointF(HSItem[i].Start).X - 3, HSTransPointF(HSItem[i].Start).Y - 3, 6, 6); // Graphics g, Brush brush, float x, float y, float width, float height
                        }
                        else if (HSItem[i].type == Type.DrawType.Text)
                        {
                            // Text items draw nothing unless isText is set.
                            if (HSItem[i].isText == true)
                            {
                                PointF sPt = HSTransPointF(HSItem[i].Start);
                                // Width and height are absolute differences, so End may lie on
                                // either side of Start. The box's origin is always the transformed
                                // Start, truncated to whole pixels.
                                Rectangle rect = new Rectangle((int)sPt.X, (int)sPt.Y, (int)Math.Abs(sPt.X - HSTransPointF(HSItem[i].End).X), (int)Math.Abs(sPt.Y - HSTransPointF(HSItem[i].End).Y));
                                Font myFont = new Font(HSItem[i].FontName, HSItem[i].FontSize, HSItem[i].FontStyleType);
                                float height = 0;
                                float width = 0;
                                // With IsSizeChange set, the font size is searched upward from 1
                                // until the text is wider than the box, and the last size that fit
                                // is kept. Otherwise the stored FontSize is used as it is.
                                if (this.IsSizeChange == true)
                                {
                                    for (int j = 1; j < 1000; j++)
                                    {
                                        myFont = new Font(HSItem[i].FontName, j, HSItem[i].FontStyleType);
                                        try
                                        {
                                            // Example: in a box 120 wide, text measuring 118 at
                                            // size 14 and 125 at size 15 first exceeds at j = 15.
                                            // Size 14 is chosen, saved into FontSize, and End is
                                            // moved to fit the text. If no size up to 999 exceeds
                                            // the width, the loop ends holding the size-999 font,
                                            // and FontSize and End are left unchanged.
                                            if ((g.MeasureString(HSItem[i].Text, myFont).Width) > rect.Width)
                                            {
                                                // At j = 1 this asks for a size-0 font, which Font
                                                // rejects; the empty catch below swallows that and
                                                // the search continues with the next size.
                                                myFont = new Font(HSItem[i].FontName, j - 1, HSItem[i].FontStyleType);
                                                // The chosen size is measured again with
                                                // TextRenderer, which can differ from the
                                                // MeasureString used for the fit test, and that
                                                // measurement sets the new End.
                                                width = TextRenderer.MeasureText(HSItem[i].Text, myFont).Width;
                                                height = TextRenderer.MeasureText(HSItem[i].Text, myFont).Height;
                                                HSItem[i].FontSize = j - 1;
                                                // End is rewritten on every paint, so the item's
                                                // stored extent follows the rendered text. The
                                                // bottom-right corner is computed in screen space
                                                // and passed through HSTransPointFReturn before it
                                                // is stored.
                                                HSItem[i].End = HSTransPointFReturn(new PointF(sPt.X + width, sPt.Y + height));
                                                break;
                                            }
                                        }
                                        catch
                                        { }
                                    }
                                }
                                else
                                {
                                    height = TextRenderer.MeasureText(HSItem[i].Text, myFont).Height;
                                    width = TextRenderer.MeasureText(HSItem[i].Text, myFont).Width;
                                    HSItem[i].End = HSTransPointFReturn(new PointF(sPt.X + width, sPt.Y + height));
                                }
                                // The text is drawn at the transformed Start with a solid Colors
                                // brush, no Argb alpha, and no clipping to the box.
                                g.DrawString(HSItem[i].Text, myFont, new SolidBrush(HSItem[i].Colors), HSTransPointF(HSItem[i].Start));
                            }
                        }
                        // This event is raised for every item that was not cancelled, including
                        // types that matched no branch and drew nothing.
                        Type.HSItemDrawing HS_AfterItemDrawing = new Type.HSItemDrawing(this, rectF, g, HSItem[i]);
                        this.Fire_HS_AfterItemDrawing(HS_AfterItemDrawing);
                    }
                }
            }
            // Resize handles are drawn only in single-selection mode with isSelectitem set, and
            // only for selected entries marked isSize and visible. They come after all items, so
            // later shapes never hide them.
            if (_ItemSelectType == Type.ItemSelectType.Single)
            {
                if (isSelectitem == true)
                {
                    //선택된 아이템 그리기
                    if (SelectedItem.Count == 0)
                    { }
                    else
                    {

                        for (int i = 0; i < SelectedItem.Count; i++)
                        {
                            if (SelectedItem[i].isSize == true)
                            {
                                if (SelectedItem[i].isVisble)
                                {
                                    float ResizeWidth = PTResizeWidth;
                                    Color rectColor = Color.Red;
                                    // These points are drawn without passing through
                                    // HSTransPointF, so ToEdgePoint, which receives this control,
                                    // must return them already in drawing coordinates.
                                    PointF[] points = SelectedItem[i].ToEdgePoint(false,this);
                                    
                                    if (SelectedItem[i].type == Type.DrawType.Circle || SelectedItem[i].type == Type.DrawType.Rectangle || SelectedItem[i].type == Type.DrawType.Triangle || SelectedItem[i].type == Type.DrawType.Text ||SelectedItem[i].type==Type.DrawType.Polygon)
                                    {

                                        // Each square is 2 * PTResizeWidth on a side and is offset
                                        // to lie inside its corner, for points ordered top-left,
                                        // top-right, bottom-right, bottom-left; points must hold
                                        // at least four entries. With PTResizeWidth 4, a top-right
                                        // corner at (100,10) gives a square spanning X 92 to 100
                                        // and Y 10 to 18.
                                        g.FillRectangle(new SolidBrush(rectColor), points[0].X, points[0].Y, PTResizeWidth * 2, PTResizeWidth * 2);
                                        g.FillRectangle(new SolidBrush(rectColor), points[1].X - PTResizeWidth * 2, points[1].Y, PTResizeWidth * 2, PTResizeWidth * 2);
                                        g.FillRectangle(new SolidBrush(rectColor), points[2].X - PTResizeWidth * 2, points[2].Y - PTResizeWidth * 2, PTResizeWidth * 2, PTResizeWidth * 2);
                                        g.FillRectangle(new SolidBrush(rectColor), points[3].X, points[3].Y - PTResizeWidth * 2, PTResizeWidth * 2, PTResizeWidth * 2);
                                    }
                                    else
                                    {
                                        // Other types, such as lines and multi-polygons, get one
                                        // square centred on every point. A point (50,50) with a
                                        // width of 4 gives a square from (46,46) to (54,54).
                                        for (int j = 0; j < points.Length; j++)
                                        {
                                            g.FillRectangle(new SolidBrush(rectColor), points[j].X - ResizeWidth, points[j].Y - ResizeWidth, ResizeWidth * 2, ResizeWidth * 2);
                                        }
                                    }

                                }
                                else
                                {
                                }
                            }

                        }
                    }
                }
            }
            // The after-drawing event fires before the ruler and the grid, so those overlays are
            // painted over anything its handlers draw.
            this.Fire_HS_AfterGraphicsDrawing(HS_GraphicsDrawing);

            // The ruler is a white band to the left of and above the item-space region from
            // _StartPoint to _Endpoint. Major ticks and labels are placed every RulerWidthHeight
            // units, with ten subdivisions between neighbouring ticks.
            if (_ISRuler)
            {
                PointF[] ptsHolr1 = new PointF[4];
                PointF[] ptsvert1 = new PointF[4];
                PointF strtPT = HSTransPointF(new PointF(_StartPoint.X, _StartPoint.Y));
                PointF endPT = HSTransPointF(new PointF(_Endpoint.X, _Endpoint.Y));
                SolidBrush whitebrush = new SolidBrush(Color.White);
                Pen px = new Pen(Color.Black);
                // The left band is RulerSize.X + _Margin.X pixels wide and runs from the
                // transformed start Y down to the end Y. The top band is RulerSize.Y + _Margin.Y
                // pixels tall and runs across to the end X. Band thickness is in pixels, while the
                // region is in item units.
                ptsHolr1[0].X = strtPT.X - RulerSize.X - _Margin.X;
                ptsHolr1[0].Y = strtPT.Y;
                ptsHolr1[1] = strtPT;
                ptsHolr1[2] = endPT;
                ptsHolr1[3].X = endPT.X - RulerSize.X - _Margin.X;
                ptsHolr1[3].Y = endPT.Y;
                ptsvert1[0] = strtPT;
                ptsvert1[1].X = strtPT.X;
                ptsvert1[1].Y = strtPT.Y - RulerSize.Y - _Margin.Y;
                ptsvert1[2] = endPT;
                ptsvert1[3].X = endPT.X - RulerSize.X - _Margin.X;
                ptsvert1[3].Y = endPT.Y;
                // Both bands are filled white before they are outlined, so the outlines stay
                // visible; the outlines use truncated integer coordinates.
                g.FillRectangle(whitebrush, ptsHolr1[0].X, ptsHolr1[0].Y, RulerSize.X + _Margin.X, ptsHolr1[3].Y - ptsHolr1[0].Y);
                g.FillRectangle(whitebrush, ptsvert1[1].X, ptsvert1[1].Y, ptsvert1[2].X - ptsvert1[0].X, RulerSize.Y + _Margin.Y);
                g.DrawRectangle(px, (int)ptsHolr1[0].X, (int)ptsHolr1[0].Y, (int)RulerSize.X + (int)_Margin.X, (int)ptsHolr1[3].Y - (int)ptsHolr1[0].Y);
                g.DrawRectangle(px, (int)ptsvert1[1].X, (int)ptsvert1[1].Y, (int)ptsvert1[2].X - (int)ptsvert1[0].X, (int)RulerSize.Y + (int)_Margin.Y);
                PointF[] points = new PointF[2];
                PointF[] points1 = new PointF[2];

                float height = RulerWidthHeight.Y;
                float startRulerHeight = 0;
                float increaseheight = 0;
                float Rleftendpo = 0;
                // increaseheight is the count of major intervals, which may be fractional, and the
                // array gets two extra slots. A span from 0 to 105 with a step of 10 gives 10.5
                // intervals, 12 slots and a step of 105 / 10.5 = 10. Ticks fall at 0, 10, ...,
                // 100, and the last slot, 110, is clamped to 105.
                increaseheight = (float)((_Endpoint.Y - _StartPoint.Y) / height);
                float[] totalrectHeight = new float[(int)increaseheight + 2];
                for (float i = 0; i < (int)(increaseheight + 2); i++)
                {
                    totalrectHeight[(int)i] = Rleftendpo = ((_Endpoint.Y - _StartPoint.Y) / increaseheight) * i;
                    // Clamping keeps every major tick inside the region; any overshoot is pulled
                    // back to exactly the span.
                    if (Rleftendpo >= _Endpoint.Y - _StartPoint.Y)
                        totalrectHeight[(int)i] = Rleftendpo = (_Endpoint.Y - _StartPoint.Y);
                    PointF viewHitpt = HSTransPointF(new PointF(_StartPoint.X, _StartPoint.Y + Rleftendpo));
                    points[0] = viewHitpt;
                    // Each major tick runs left from the region's edge across the whole band, and
                    // its label is drawn at the outer end using drawformat.
                    points[1].X = viewHitpt.X - (RulerSize.X + _Margin.X);
                    points[1].Y = viewHitpt.Y;
                    g.DrawLine(new Pen(Color.Black), points[0], points[1]);
                    g.DrawString((_StartPoint.X + Rleftendpo).ToString(), Rulerfont, new Pen(Color.Black).Brush, points[1].X, points[1].Y, drawformat);
                }
                // Both branches split every pair of neighbouring major ticks into ten steps. Even
                // steps are RulerSize.X / 3 long and odd steps RulerSize.X / 2. When the span
                // divides evenly, the last two slots both hold the span, so the final pair has
                // zero length and its eleven ticks collapse onto the end.
                if ((_Endpoint.Y - _StartPoint.Y) % height == 0)
                {
                    for (int i = 0; i < totalrectHeight.Length - 1; i++)
                    {
                        startRulerHeight = (totalrectHeight[i + 1] - totalrectHeight[i]) / 10;
                        for (int j = 0; j < 11; j++)
                        {
                            points1[0].X = HSTransPointF(new PointF(_StartPoint.X, _StartPoint.Y + totalrectHeight[i] + startRulerHeight * j)).X;
                            points1[0].Y = HSTransPointF(new PointF(_StartPoint.X, _StartPoint.Y + totalrectHeight[i] + startRulerHeight * j)).Y;
                            if (j % 2 == 0)
                            {
                                points1[1].X = HSTransPointF(new PointF(_StartPoint.X, _StartPoint.Y + totalrectHeight[i] + startRulerHeight * j)).X - RulerSize.X / 3;
                            }
                            else
                            {
                                points1[1].X = HSTransPointF(new PointF(_StartPoint.X, _StartPoint.Y + totalrectHeight[i] + startRulerHeight * j)).X - RulerSize.X / 2;

                            }
                            points1[1].Y = HSTransPointF(new PointF(_StartPoint.X, _StartPoint.Y + totalrectHeight[i] + startRulerHeight * j)).Y;
                            g.DrawLine(new Pen(Color.Black), points1[0], points1[1]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < totalrectHeight.Length - 1; i++)
                    {
                        startRulerHeight = (totalrectHeight[i + 1] - totalrectHeight[i]) / 10;
                        for (int j = 0; j < 11; j++)
                        {
                            points1[0] = HSTransPointF(new PointF(_StartPoint.X, _StartPoint.Y + totalrectHeight[i] + startRulerHeight * j));
                            if (j % 2 == 0)
                            {
                                points1[1].X = HSTransPointF(new PointF(_StartPoint.X, _StartPoint.Y + totalrectHeight[i] + startRulerHeight * j)).X - RulerSize.X / 3;
                            }
                            else
                            {
                                points1[1].X = HSTransPointF(new PointF(_StartPoint.X, _StartPoint.Y + totalrectHeight[i] + startRulerHeight * j)).X - RulerSize.X / 2;

                            }
                            points1[1].Y = HSTransPointF(new PointF(_StartPoint.X, _StartPoint.Y + totalrectHeight[i] + startRulerHeight * j)).Y;
                            g.DrawLine(new Pen(Color.Black), points1[0], points1[1]);
                        }
                    }
                    startRulerHeight = (_Endpoint.Y - _StartPoint.Y - totalrectHeight[totalrectHeight.Length - 1]) / 10;

                }

                PointF[] rulerpointWidthStop = new PointF[2];
                PointF[] rulerpointWidthStop1 = new PointF[2];
                // The horizontal scale follows the same scheme with RulerWidthHeight.X, but its
                // array has one extra slot instead of two. A separate pass below covers any
                // remainder after the last full interval.
                float widths = RulerWidthHeight.X;
                float startRulerWidth = 0;
                float increasewidth = 0;
                float Rleftendpowidth = 0;
                increasewidth = (float)((_Endpoint.X - _StartPoint.X) / widths);
                // A span from 0 to 100 with a step of 10 gives 11 slots at 0, 10, ..., 100. A span
                // from 0 to 105 gives 10.5 intervals and still 11 slots with a step of 10, ending
                // at 100 and leaving 5 units for the remainder pass.
                float[] totalrectWidth = new float[(int)increasewidth + 1];
                for (float i = 0; i < (int)(increasewidth + 1); i++)
                {
                    totalrectWidth[(int)i] = Rleftendpowidth = ((_Endpoint.X - _StartPoint.X) / increasewidth) * i;
                    if (Rleftendpowidth >= _Endpoint.X - _StartPoint.X)
                        totalrectWidth[(int)i] = Rleftendpowidth = (_Endpoint.X - _StartPoint.X);
                    rulerpointWidthStop[0] = HSTransPointF(new PointF(_StartPoint.X + Rleftendpowidth, _StartPoint.Y));
                    rulerpointWidthStop[1].X = HSTransPointF(new PointF(_StartPoint.X + Rleftendpowidth, _StartPoint.Y)).X;
                    // Major ticks rise from the region's top edge through the whole top band and
                    // are labelled at their upper end.
                    rulerpointWidthStop[1].Y = HSTransPointF(new PointF(_StartPoint.X + Rleftendpowidth, _StartPoint.Y)).Y - (RulerSize.Y + _Margin.Y);
                    g.DrawLine(new Pen(Color.Black), rulerpointWidthStop[0], rulerpointWidthStop[1]);
                    g.DrawString((_StartPoint.X + Rleftendpowidth).ToString(), Rulerfont, new Pen(Color.Black).Brush, rulerpointWidthStop[1].X, rulerpointWidthStop[1].Y);
                }
                // Horizontal subdivision ticks also take their length from RulerSize.X: a third of
                // it on even steps and half on odd steps, measured upward from the top edge.
                if ((_Endpoint.X - _StartPoint.X) % widths == 0)
                {
                    for (int i = 0; i < totalrectWidth.Length - 1; i++)
                    {
                        startRulerWidth = (totalrectWidth[i + 1] - totalrectWidth[i]) / 10;
                        for (int j = 0; j < 11; j++)
                        {
                            rulerpointWidthStop1[0].X = HSTransPointF(new PointF(_StartPoint.X + totalrectWidth[i] + startRulerWidth * j, _StartPoint.Y)).X;
                            rulerpointWidthStop1[0].Y = HSTransPointF(new PointF(_StartPoint.X + totalrectWidth[i] + startRulerWidth * j, _StartPoint.Y)).Y;
                            rulerpointWidthStop1[1].X = HSTransPointF(new PointF(_StartPoint.X + totalrectWidth[i] + startRulerWidth * j, _StartPoint.Y)).X;
                            if (j % 2 == 0)
                            {
                                rulerpointWidthStop1[1].Y = HSTransPointF(new PointF(_StartPoint.X + totalrectWidth[i] + startRulerWidth * j, _StartPoint.Y)).Y - RulerSize.X / 3;
                            }
                            else
                            {
                                rulerpointWidthStop1[1].Y = HSTransPointF(new PointF(_StartPoint.X + totalrectWidth[i] + startRulerWidth * j, _StartPoint.Y)).Y - RulerSize.X / 2;

                            }
                            g.DrawLine(new Pen(Color.Black), rulerpointWidthStop1[0], rulerpointWidthStop1[1]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < totalrectWidth.Length - 1; i++)
                    {
                        startRulerWidth = (totalrectWidth[i + 1] - totalrectWidth[i]) / 10;
                        for (int j = 0; j < 11; j++)
                        {
                            float pointx = _StartPoint.X + totalrectWidth[i] + startRulerWidth * j;
                            float pointy = _StartPoint.Y;
                            PointF hPT = HSTransPointF(new PointF(pointx, pointy));
                            rulerpointWidthStop1[0] = hPT;
                            rulerpointWidthStop1[1].X = HSTransPointF(new PointF(_StartPoint.X + totalrectWidth[i] + startRulerWidth * j, _StartPoint.X)).X;
                            if (j % 2 == 0)
                            {
                                rulerpointWidthStop1[1].Y = HSTransPointF(new PointF(_StartPoint.X + totalrectWidth[i] + startRulerWidth * j, _StartPoint.Y)).Y - RulerSize.X / 3;
                            }
                            else
                            {
                                rulerpointWidthStop1[1].Y = HSTransPointF(new PointF(_StartPoint.X + totalrectWidth[i] + startRulerWidth * j, _StartPoint.Y)).Y - RulerSize.X / 2;

                            }
                            g.DrawLine(new Pen(Color.Black), rulerpointWidthStop1[0], rulerpointWidthStop1[1]);
                        }
                    }
                    // The remainder pass splits the span left after the last slot into ten. For
                    // example, (105 - 100) / 10 = 0.5 puts ticks at 100, 100.5, ..., 105, so the
                    // scale reaches the region's right end.
                    startRulerWidth = (_Endpoint.X - _StartPoint.X - totalrectWidth[totalrectWidth.Length - 1]) / 10;
                    for (int j = 0; j < 11; j++)
                    {
                        rulerpointWidthStop1[0].X = HSTransPointF(new PointF(_StartPoint.X + totalrectWidth[totalrectWidth.Length - 1] + startRulerWidth * j, _StartPoint.Y)).X;
                        rulerpointWidthStop1[0].Y = HSTransPointF(new PointF(_StartPoint.X + totalrectWidth[totalrectWidth.Length - 1] + startRulerWidth * j, _StartPoint.Y)).Y;
                        rulerpointWidthStop1[1].X = HSTransPointF(new PointF(_StartPoint.X + totalrectWidth[totalrectWidth.Length - 1] + startRulerWidth * j, _StartPoint.Y)).X;
                        if (j % 2 == 0)
                        {
                            rulerpointWidthStop1[1].Y = HSTransPointF(new PointF(_StartPoint.X + totalrectWidth[totalrectWidth.Length - 1] + startRulerWidth * j, _StartPoint.Y)).Y - RulerSize.X / 3;
                        }
                        else
                        {
                            rulerpointWidthStop1[1].Y = HSTransPointF(new PointF(_StartPoint.X + totalrectWidth[totalrectWidth.Length - 1] + startRulerWidth * j, _StartPoint.Y)).Y - RulerSize.X / 2;

                        }
                        g.DrawLine(new Pen(Color.Black), rulerpointWidthStop1[0], rulerpointWidthStop1[1]);
                    }
                }
            }

            // The grid draws lines at every whole multiple of _GridWidthHeight past _StartPoint,
            // up to the span between start and end.
            if (HsisGrid)
            {
                PointF Gridpoint = new PointF();
                // Bounds and step are truncated to int before dividing, so each cell size must be
                // at least 1 after truncation. A span from 0 to 100 with a step of 30 gives 3
                // lines, at 30, 60 and 90, and the start edge itself gets none.
                int xPoints = Math.Abs((int)_StartPoint.X - (int)_Endpoint.X) / (int)_GridWidthHeight.X;
                int yPoints = Math.Abs((int)_StartPoint.Y - (int)_Endpoint.Y) / (int)_GridWidthHeight.Y;
                GridPen.DashStyle = _GridStyle;
                // An empty colour falls back to black, and the fallback is written back to
                // _GridPenColor, so later paints treat black as the chosen colour.
                if (_GridPenColor.IsEmpty)
                {
                    _GridPenColor = Color.Black;
                }
                else { }
                GridPen.Color = _GridPenColor;
                for (int i = 1; i < xPoints + 1; i++)
                {
                    Gridpoint.X = _StartPoint.X + _GridWidthHeight.X * i;
                    // Vertical lines run from item-space Y 0 to _Endpoint.Y, and the horizontal
                    // lines below run from X 0 to _Endpoint.X, rather than from the start edges.
                    g.DrawLine(GridPen, HSTransPointF(new PointF(Gridpoint.X, 0)), HSTransPointF(new PointF(Gridpoint.X, _Endpoint.Y)));
                }
                for (int i = 1; i < yPoints + 1; i++)
                {
                    Gridpoint.Y = _StartPoint.Y + i * _GridWidthHeight.Y;
                    g.DrawLine(GridPen, HSTransPointF(new PointF(0, Gridpoint.Y)), HSTransPointF(new PointF(_Endpoint.X, Gridpoint.Y)));
                }
            }
            // Cleared only here, after the ruler and the grid, so the flag covers the whole pass.
            isPreviewSeq = false;
            #endregion
        }



    }
}
