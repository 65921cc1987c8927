/*
 * Renders one icon from a fixed set of shape codes into a WPF DrawingGroup. DrawBaseShape opens a
 * DrawingContext on a fresh DrawingVisual and switches on the BaseShapes value. The chosen case
 * draws rectangles, lines, circles or triangles computed from DrawRect, and the method returns the
 * visual's recorded drawing once the context is closed. BaseShapeFrameColor usually strokes
 * outlines and BaseShapeFlateColor usually fills interiors, but several cases swap the two roles.
 * The triangle cases share one layout scheme that branches on whether the rectangle is at least
 * twice as wide as it is tall, and the circle cases share an Xor clip that paints only the corners
 * outside an inscribed circle. Nothing outlives a call: each call builds its own visual, pens and
 * geometries.
 */
using sydetro.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LibrarySolution
{
    /// <summary>
    /// 绘图控件
    /// </summary>
    public static partial class DrawClass
    {
        #region 绘制基本图形 

        /// <summary>
        /// 绘制基本图形(控制设备专用，其他生成图标时用)
        /// </summary>
        /// <param name="DrawShapeType">图形枚举</param>
        /// <param name="BaseShapeFrameColor">图形颜色</param>
        /// <param name="BaseShapeFlateColor">图形颜色</param>
        /// <param name="DrawRect">区域参数</param>
        /// <returns></returns>
        public static DrawingGroup DrawBaseShape(BaseShapes DrawShapeType, Brush BaseShapeFrameColor, Brush BaseShapeFlateColor, Rect DrawRect)
        {
            //画图类
            var dv = new DrawingVisual();
            // A width or height of exactly zero returns before any drawing context is opened, so
            // nothing is drawn. Positive sizes below 2 get past this check and are caught again
            // inside the triangle cases, where DrawRect.Width - 2 or DrawRect.Height - 2 goes
            // negative.
            if (DrawRect.Width == 0 || DrawRect.Height == 0)
                return dv.Drawing;
            //画图
            using (DrawingContext drawingContext = dv.RenderOpen())
            {
                // Every case records into the same context. A BaseShapes value that has no case
                // here leaves the switch without drawing anything, and the method still returns
                // the visual's drawing at the end.
                switch (DrawShapeType)
                {
                    #region 基本图形
                    // None is listed explicitly but behaves exactly like an unlisted value:
                    // nothing is recorded.
                    case BaseShapes.None:
                        break;
                    case BaseShapes.LP_001://空图形
                        {
                            // One rectangle filled with the flat colour and outlined by a 2-unit
                            // frame pen. WPF centres a stroke on the edge it follows, so this
                            // outline reaches 1 unit outside DrawRect on every side.
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            // Freezing makes the pen read-only, so the renderer can use it without
                            // tracking changes. Any pen property, such as DashStyle, must be set
                            // before this point, because changing a frozen Freezable throws
                            // InvalidOperationException.
                            if (p.CanFreeze) p.Freeze();
                            // With the fill and outline in one call, the fill is painted first and
                            // the stroke on top of it.
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, DrawRect);
                        }
                        break;
                    case BaseShapes.LP_003://筛板塔
                        {
                            // The outer fill is drawn with no pen, so only the two inner
                            // rectangles get outlines; the outer edge of the icon is just the end
                            // of the fill.
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            //圆桶
                            drawingContext.DrawRectangle(BaseShapeFlateColor, null, DrawRect);
                            //三层筛板
                            double left = DrawRect.Left + DrawRect.Width / 5 / 2;
                            // Each side of the first inner rectangle is pulled in by a tenth of
                            // the width or height (Width / 5 / 2). For DrawRect (0,0,100,80) its
                            // edges are left 10, right 90, top 8 and bottom 72.
                            double right = DrawRect.Right - DrawRect.Width / 5 / 2;
                            double top = DrawRect.Top + DrawRect.Height / 5 / 2;
                            double bottom = DrawRect.Bottom - DrawRect.Height / 5 / 2;
                            // Both inner rectangles use the flat colour for their fill, so they
                            // differ from the background only by their frame-coloured outlines.
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, new Rect(new Point(left, top), new Point(right, bottom)));
                            // The second rectangle is inset by a quarter on each side (Width / 2 /
                            // 2), giving (25,20)-(75,60) for the same 100 by 80 rectangle. It is
                            // drawn after the first, so its fill covers the middle of the first
                            // rectangle.
                            left = DrawRect.Left + DrawRect.Width / 2 / 2;
                            right = DrawRect.Right - DrawRect.Width / 2 / 2;
                            top = DrawRect.Top + DrawRect.Height / 2 / 2;
                            bottom = DrawRect.Bottom - DrawRect.Height / 2 / 2;
                            // Insets of W/4 from both sides can never cross for a positive width,
                            // so this Rect always keeps half the width and half the height of
                            // DrawRect.
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, new Rect(new Point(left, top), new Point(right, bottom)));
                        }
                        break;
                    case BaseShapes.LP_005://填料塔1
                        {
                            //外边圆 最小的边
                            double mindoubleuarelength = Math.Min(DrawRect.Width, DrawRect.Height);
                            //半径
                            double d = mindoubleuarelength / 2;
                            //圆心
                            Point centerpoint = new Point(DrawRect.Width / 2, DrawRect.Height / 2);
                            //底色
                            drawingContext.DrawRectangle(BaseShapeFlateColor, null, DrawRect);
                            //花
                            double ld = mindoubleuarelength / 6;
                            // ld is a sixth of the shorter side L, so ld1 = (L - L/3) / 2 works
                            // out to L/3. With L = 60, ld = 10 and ld1 = 20, which is two thirds
                            // of the outer radius d = 30. Only ld1 is passed on to the drawing
                            // calls.
                            double ld1 = (mindoubleuarelength - ld * 2) / 2;
                            double ldd = ld1 / 2;
                            // This freezes the caller's own brush object, not a copy. After the
                            // call, any attempt by the caller to modify that brush throws
                            // InvalidOperationException, so callers must not pass a brush they
                            // still intend to animate or change.
                            if (BaseShapeFlateColor.CanFreeze) BaseShapeFlateColor.Freeze();
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            // centerpoint is measured from DrawRect's own corner, so Left and Top
                            // are added back here. The outer circle's diameter equals the shorter
                            // side: it touches both edges in that direction and is centred along
                            // the longer one.
                            drawingContext.DrawEllipse(BaseShapeFlateColor, p, new Point(DrawRect.Left + centerpoint.X, DrawRect.Top + centerpoint.Y), d, d);
                            // The inner circle is drawn second, so its flat fill covers the middle
                            // of the outer circle and leaves a ring d - ld1 wide between the two
                            // frame strokes. With L = 60 that ring is 10 units wide.
                            drawingContext.DrawEllipse(BaseShapeFlateColor, p, new Point(DrawRect.Left + centerpoint.X, DrawRect.Top + centerpoint.Y), ld1, ld1);
                            Pen p1 = new Pen(BaseShapeFrameColor, 2);
                            if (p1.CanFreeze) p1.Freeze();
                            // The border is drawn last and without fill, so it stays visible where
                            // the outer circle's stroke meets the rectangle edges.
                            drawingContext.DrawRectangle(null, p1, DrawRect);
                        }
                        break;
                    case BaseShapes.LP_007://填料塔2
                        {
                            //外边圆 最小的边
                            double doubleuarelength = Math.Min(DrawRect.Width, DrawRect.Height);
                            //半径
                            double d = doubleuarelength / 2;
                            //圆心
                            Point centerpoint = new Point(DrawRect.Width / 2, DrawRect.Height / 2);
                            //底色
                            RectangleGeometry rg = new RectangleGeometry(DrawRect);
                            if (rg.CanFreeze) rg.Freeze();
                            // The circle's bounding square is centred in DrawRect. For DrawRect
                            // (10,10,100,60), d = 30 and centerpoint = (50,30), so the square runs
                            // from (30,10) to (90,70).
                            EllipseGeometry eg = new EllipseGeometry(new Rect(DrawRect.Left + centerpoint.X - d, DrawRect.Top + centerpoint.Y - d, doubleuarelength, doubleuarelength));
                            if (eg.CanFreeze) eg.Freeze();
                            // Xor of the inscribed circle with the rectangle keeps only the
                            // rectangle's area outside the circle. The circle always lies wholly
                            // inside the rectangle, because its diameter is the shorter side.
                            CombinedGeometry cg = new CombinedGeometry(eg, rg);
                            // The combine mode must be set before the Freeze on the next line,
                            // because a frozen geometry cannot be changed.
                            cg.GeometryCombineMode = GeometryCombineMode.Xor;
                            if (cg.CanFreeze) cg.Freeze();
                            // While this clip is pushed, the flat fill reaches only the corners
                            // outside the circle; the circle's interior stays transparent apart
                            // from the inner disc drawn later.
                            drawingContext.PushClip(cg);
                            drawingContext.DrawRectangle(BaseShapeFlateColor, null, DrawRect);
                            // Pop removes the clip pushed above. Without it, the disc and border
                            // drawn afterwards would also be limited to the corners and would
                            // vanish inside the circle.
                            drawingContext.Pop();
                            //花
                            double ld = doubleuarelength / 6;
                            // ld1 comes out to a third of the shorter side, the same as in LP_005.
                            // For a 60-unit side it is 20.
                            double ld1 = (doubleuarelength - ld * 2) / 2;
                            double ldd = ld1 / 2;
                            // As in LP_005, this freezes the brush object the caller passed in.
                            if (BaseShapeFlateColor.CanFreeze) BaseShapeFlateColor.Freeze();
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            // Only the inner disc of radius ld1 is drawn, so a transparent ring
                            // lies between it and the painted corners. Unlike LP_005, no outer
                            // circle is stroked.
                            drawingContext.DrawEllipse(BaseShapeFlateColor, p, new Point(DrawRect.Left + centerpoint.X, DrawRect.Top + centerpoint.Y), ld1, ld1);
                            Pen p1 = new Pen(BaseShapeFrameColor, 2);
                            if (p1.CanFreeze) p1.Freeze();
                            // A stroke-only border is drawn last over the clipped corners.
                            drawingContext.DrawRectangle(null, p1, DrawRect);
                        }
                        break;
                    case BaseShapes.LP_009://管式换热器
                        {
                            // The background fill has no outline. The pipe marks below each use a
                            // fresh, unfrozen 2-unit pen in the frame colour.
                            drawingContext.DrawRectangle(BaseShapeFlateColor, null, DrawRect);
                            //管道
                            double centerheight = DrawRect.Top + DrawRect.Height / 2;
                            // Horizontal stubs run a quarter of the width in from each side along
                            // the vertical middle, and vertical bars half the height tall stand at
                            // their inner ends.
                            double len = DrawRect.Width / 4;
                            // For DrawRect (0,0,100,80): centerheight = 40 and len = 25, so the
                            // stubs are (0,40)-(25,40) and (100,40)-(75,40).
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left, centerheight), new Point(DrawRect.Left + len, centerheight));
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Right, centerheight), new Point(DrawRect.Right - len, centerheight));
                            double len1 = DrawRect.Height / 4;
                            // len1 = Height / 4 = 20 for the same rectangle, so the bars stand at
                            // x = 25 and x = 75 and run from y = 20 to y = 60.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left + len, centerheight - len1), new Point(DrawRect.Left + len, centerheight + len1));
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Right - len, centerheight - len1), new Point(DrawRect.Right - len, centerheight + len1));
                        }
                        break;
                    case BaseShapes.LP_011://板式换热器
                        {
                            // The colours are swapped against LP_009. The background takes the
                            // frame brush, and the stubs, bars and centre block take the flat
                            // brush, so the geometry is the same but the contrast is reversed.
                            drawingContext.DrawRectangle(BaseShapeFrameColor, null, DrawRect);
                            //管道
                            double centerheight = DrawRect.Top + DrawRect.Height / 2;
                            double len = DrawRect.Width / 4;
                            // The stub and bar positions are the ones traced for LP_009.
                            drawingContext.DrawLine(new Pen(BaseShapeFlateColor, 2), new Point(DrawRect.Left, centerheight), new Point(DrawRect.Left + len, centerheight));
                            drawingContext.DrawLine(new Pen(BaseShapeFlateColor, 2), new Point(DrawRect.Right, centerheight), new Point(DrawRect.Right - len, centerheight));
                            double len1 = DrawRect.Height / 4;
                            drawingContext.DrawLine(new Pen(BaseShapeFlateColor, 2), new Point(DrawRect.Left + len, centerheight - len1), new Point(DrawRect.Left + len, centerheight + len1));
                            // After this right bar, a centre block len wide spans the bars' height
                            // between them. For DrawRect (0,0,100,80) it is Rect(37.5, 20, 25,
                            // 40), with its left edge at 50 - 12.5.
                            drawingContext.DrawLine(new Pen(BaseShapeFlateColor, 2), new Point(DrawRect.Right - len, centerheight - len1), new Point(DrawRect.Right - len, centerheight + len1));
                            //中间
                            drawingContext.DrawRectangle(BaseShapeFlateColor, null, new Rect(DrawRect.Left + DrawRect.Width / 2 - len / 2, centerheight - len1, len, len1 * 2));
                        }
                        break;
                    case BaseShapes.LP_013://火管加热炉
                        {
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            // The layout is the same as LP_003, except that the second rectangle
                            // is inset by a sixth of each side instead of a quarter.
                            if (p.CanFreeze) p.Freeze();

                            // As in LP_003, the background has no pen, so only the two inner
                            // rectangles are outlined.
                            drawingContext.DrawRectangle(BaseShapeFlateColor, null, DrawRect);

                            //三层筛板
                            double left = DrawRect.Left + DrawRect.Width / 5 / 2;
                            double right = DrawRect.Right - DrawRect.Width / 5 / 2;
                            double top = DrawRect.Top + DrawRect.Height / 5 / 2;
                            double bottom = DrawRect.Bottom - DrawRect.Height / 5 / 2;
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, new Rect(new Point(left, top), new Point(right, bottom)));
                            // For DrawRect (0,0,120,60), the first inner rectangle runs
                            // (12,6)-(108,54) and this one runs (20,10)-(100,50). The gap between
                            // the two outlines is therefore 8 horizontally and 4 vertically.
                            left = DrawRect.Left + DrawRect.Width / 3 / 2;
                            right = DrawRect.Right - DrawRect.Width / 3 / 2;
                            top = DrawRect.Top + DrawRect.Height / 3 / 2;
                            bottom = DrawRect.Bottom - DrawRect.Height / 3 / 2;
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, new Rect(new Point(left, top), new Point(right, bottom)));
                        }
                        break;
                    case BaseShapes.LP_015://冷凝器
                        {
                            //矩形
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            // A frozen 2-unit frame pen is prepared here.
                            if (p.CanFreeze) p.Freeze();

                            // The background gets the flat colour with no outline.
                            drawingContext.DrawRectangle(BaseShapeFlateColor, null, DrawRect);
                            //菱形
                            Point p1 = new Point(DrawRect.Left + DrawRect.Width / 2, DrawRect.Top);
                            // The four points make a diamond that touches the top and bottom edges
                            // on the centre line and stops a fifth of the width in from each side.
                            // For DrawRect (0,0,100,80) the points are (20,40), (50,0), (80,40)
                            // and (50,80).
                            Point p2 = new Point(DrawRect.Left + DrawRect.Width / 5, DrawRect.Top + DrawRect.Height / 2);
                            Point p3 = new Point(DrawRect.Right - DrawRect.Width / 5, DrawRect.Top + DrawRect.Height / 2);
                            Point p4 = new Point(DrawRect.Left + DrawRect.Width / 2, DrawRect.Bottom);
                            // The points are passed in the order left, top, right, bottom, which
                            // walks around the diamond once.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { p2, p1, p3, p4 });
                            // The returned geometry is frozen when it can be, like the pens.
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();
                            // The diamond is filled with the same flat colour as the background,
                            // so only its frame-coloured outline sets it apart. The 2-unit stroke
                            // is centred on the edges, so at the top and bottom points it extends
                            // past DrawRect.
                            drawingContext.DrawGeometry(BaseShapeFlateColor, new Pen(BaseShapeFrameColor, 2), mypathfigure);
                        }
                        break;
                    case BaseShapes.LP_017://蒸发器
                        {
                            // The diamond is the same as in LP_015, but the background is painted
                            // with the frame brush, so here the flat-coloured diamond stands out
                            // against it.
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            //底色
                            drawingContext.DrawRectangle(BaseShapeFrameColor, null, DrawRect);
                            //菱形
                            Point p1 = new Point(DrawRect.Left + DrawRect.Width / 2, DrawRect.Top);
                            Point p2 = new Point(DrawRect.Left + DrawRect.Width / 5, DrawRect.Top + DrawRect.Height / 2);
                            Point p3 = new Point(DrawRect.Right - DrawRect.Width / 5, DrawRect.Top + DrawRect.Height / 2);
                            Point p4 = new Point(DrawRect.Left + DrawRect.Width / 2, DrawRect.Bottom);
                            // The point order and geometry are identical to LP_015.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { p2, p1, p3, p4 });
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();
                            drawingContext.DrawGeometry(BaseShapeFlateColor, new Pen(BaseShapeFrameColor, 2), mypathfigure);

                        }
                        break;
                    case BaseShapes.LP_019://三角塔
                        {
                            //底色
                            //边框
                            double width = DrawRect.Size.Width - 2;
                            // Subtracting 2 from each side makes room for the border pen. a_rect
                            // starts 2 in from DrawRect's left and top and, because its size is
                            // reduced by 2, it ends exactly on DrawRect's right and bottom.
                            double height = DrawRect.Height - 2;
                            Point a = default(Point), b = default(Point), c = default(Point);
                            // A width or height below 2 would give a negative size, which the Rect
                            // constructor below rejects with ArgumentException. The case therefore
                            // stops here and draws nothing.
                            if (width < 0 || height < 0)
                                return dv.Drawing;
                            // For DrawRect (0,0,100,80), a_rect covers x 2 to 100 and y 2 to 80,
                            // so rectwidth = 98 and rectheight = 78.
                            Rect a_rect = new Rect(DrawRect.X + 2, DrawRect.Y + 2, width, height);
                            double rectwidth = a_rect.Right - a_rect.Left;
                            double rectheight = a_rect.Bottom - a_rect.Top;
                            // A width less than twice the height selects the sideways triangle. A
                            // wide rectangle, with width at least twice the height, falls to the
                            // else branch, which sizes an upward triangle from the height alone.
                            if (DrawRect.Width / 2 < DrawRect.Height)
                            {
                                // The triangle points right: the tip is at a, and the flat side
                                // runs from b to c at a quarter of (Left+Right), both taken
                                // relative to DrawRect.Left. For DrawRect
                                // (0,0,100,80), a_rect is (2,2,98,78). That gives b=(25.5,2),
                                // c=(25.5,80) and a=(98-25.5, 41)=(72.5,41).
                                a.X = DrawRect.Left + rectwidth - (a_rect.Left + a_rect.Right - 2 * DrawRect.Left) / 4;
                                a.Y = (a_rect.Top + a_rect.Bottom) / 2;
                                b.X = DrawRect.Left + (a_rect.Left + a_rect.Right - 2 * DrawRect.Left) / 4;
                                b.Y = a_rect.Top;
                                c.X = DrawRect.Left + (a_rect.Left + a_rect.Right - 2 * DrawRect.Left) / 4;
                                c.Y = a_rect.Bottom;
                                // b.Y equals a_rect.Top here, so this can only hold when a_rect
                                // has zero height, that is when DrawRect.Height is exactly 2. All
                                // three points then move up by one unit together.
                                if (b.Y >= a_rect.Bottom)
                                {
                                    b.Y = b.Y - 1;
                                    c.Y = c.Y - 1;
                                    a.Y = a.Y - 1;
                                }
                            }
                            else
                            {
                                // In the wide branch, the triangle's height is five sixths of
                                // a_rect's height and its base is twice that, centred in both
                                // directions. For DrawRect (0,0,200,62): a_rect spans 2 to 200 by
                                // 2 to 62, halfwidth = 50, the apex is (101,7) and the base
                                // corners are (51,57) and (151,57).
                                double halfwidth = rectheight * (5 / 6.0);
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom - halfwidth) / 2;
                                b.X = a.X - halfwidth;
                                b.Y = a.Y + halfwidth;
                                c.X = a.X + halfwidth;
                                c.Y = a.Y + halfwidth;

                            }

                            // The list order b, a, c goes base corner, apex, other base corner.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { b, a, c });
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();

                            // The triangle is filled with the flat colour and stroked in the frame
                            // colour before the border is drawn.
                            drawingContext.DrawGeometry(BaseShapeFlateColor, new Pen(BaseShapeFrameColor, 2), mypathfigure);
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            // The border is drawn last, stroke only, so the triangle does not hide
                            // it where the two meet at a_rect's top and bottom.
                            drawingContext.DrawRectangle(null, p, DrawRect);
                        }
                        break;
                    case BaseShapes.LP_021://板式塔
                        {
                            //底色
                            //边框
                            double width = DrawRect.Size.Width - 2;
                            double height = DrawRect.Height - 2;
                            Point a = default(Point), b = default(Point), c = default(Point);
                            // This is the same size guard as in LP_019: widths or heights below 2
                            // end the case with nothing drawn.
                            if (width < 0 || height < 0)
                                return dv.Drawing;
                            Rect a_rect = new Rect(DrawRect.X + 2, DrawRect.Y + 2, width, height);
                            double rectwidth = a_rect.Right - a_rect.Left;
                            double rectheight = a_rect.Bottom - a_rect.Top;
                            if (DrawRect.Width / 2 < DrawRect.Height)
                            {
                                // This case mirrors LP_019. The tip a sits a quarter of the way in
                                // from the left, and the flat side is rectwidth / 2 to its right.
                                // For DrawRect (0,0,100,80): a = (25.5,41), b = (74.5,2) and c =
                                // (74.5,80).
                                a.X = DrawRect.Left + (a_rect.Left + a_rect.Right - 2 * DrawRect.Left) / 4;
                                a.Y = (a_rect.Top + a_rect.Bottom) / 2;
                                b.X = a.X + rectwidth / 2;
                                b.Y = a_rect.Top;
                                c.X = a.X + rectwidth / 2;
                                c.Y = a_rect.Bottom;
                                // As in LP_019, b.Y is a_rect.Top, so only a zero-height a_rect
                                // reaches this one-unit lift.
                                if (b.Y >= a_rect.Bottom)
                                {
                                    b.Y = b.Y - 1;
                                    c.Y = c.Y - 1;
                                    a.Y = a.Y - 1;
                                }
                            }
                            else
                            {
                                // The wide-rectangle branch is identical to LP_019's.
                                double halfwidth = rectheight * (5 / 6.0);
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom - halfwidth) / 2;
                                b.X = a.X - halfwidth;
                                b.Y = a.Y + halfwidth;
                                c.X = a.X + halfwidth;
                                c.Y = a.Y + halfwidth;
                            }

                            // The drawing order (filled triangle, then stroke-only border) matches
                            // LP_019.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { b, a, c });
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();
                            drawingContext.DrawGeometry(BaseShapeFlateColor, new Pen(BaseShapeFrameColor, 2), mypathfigure);
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(null, p, DrawRect);
                        }
                        break;
                    case BaseShapes.LP_023://烟囱
                        {
                            //底色
                            //边框
                            double width = DrawRect.Size.Width - 2;
                            double height = DrawRect.Height - 2;
                            Point a = default(Point), b = default(Point), c = default(Point);
                            if (width < 0 || height < 0)
                                return dv.Drawing;
                            Rect a_rect = new Rect(DrawRect.X + 2, DrawRect.Y + 2, width, height);
                            double rectwidth = a_rect.Right - a_rect.Left;
                            double rectheight = a_rect.Bottom - a_rect.Top;
                            if (DrawRect.Width / 2 < DrawRect.Height)
                            {
                                // This is an upward triangle sized from the width. Its base spans
                                // all of a_rect's width, its height is half of that, and it is
                                // centred vertically. For DrawRect (0,0,100,80): rectwidth = 98,
                                // the apex is (51,16.5) and the base corners are (2,65.5) and
                                // (100,65.5).
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom) / 2 - rectwidth * (1 / 4.0);
                                b.X = a.X - rectwidth / 2;
                                b.Y = a.Y + rectwidth / 2;
                                c.X = a.X + rectwidth / 2;
                                c.Y = a.Y + rectwidth / 2;

                                // Here the base can pass a_rect's bottom: b.Y is the middle height
                                // plus rectwidth / 4, which reaches Bottom once rectwidth is at
                                // least twice rectheight. For DrawRect (0,0,99,50) the sideways
                                // branch is taken (49.5 < 50) and b.Y = 26 + 24.25 = 50.25, so all
                                // three points move up by exactly 1, to a base at 49.25 and an
                                // apex at 0.75.
                                if (b.Y >= a_rect.Bottom)
                                {
                                    b.Y = b.Y - 1;
                                    c.Y = c.Y - 1;
                                    a.Y = a.Y - 1;
                                }
                            }
                            else
                            {
                                // The wide-rectangle branch is identical to LP_019's.
                                double halfwidth = rectheight * (5 / 6.0);
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom - halfwidth) / 2;
                                b.X = a.X - halfwidth;
                                b.Y = a.Y + halfwidth;
                                c.X = a.X + halfwidth;
                                c.Y = a.Y + halfwidth;
                            }

                            // The points go base corner, apex, base corner, as in the other
                            // triangle cases.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { b, a, c });
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();
                            drawingContext.DrawGeometry(BaseShapeFlateColor, new Pen(BaseShapeFrameColor, 2), mypathfigure);
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            // A stroke-only border is drawn last.
                            drawingContext.DrawRectangle(null, p, DrawRect);
                        }
                        break;
                    case BaseShapes.LP_025://蒸馏塔
                        {
                            //底色
                            //边框
                            double width = DrawRect.Size.Width - 2;
                            double height = DrawRect.Height - 2;
                            Point a = default(Point), b = default(Point), c = default(Point);
                            if (width < 0 || height < 0)
                                return dv.Drawing;
                            Rect a_rect = new Rect(DrawRect.X + 2, DrawRect.Y + 2, width, height);
                            double rectwidth = a_rect.Right - a_rect.Left;
                            double rectheight = a_rect.Bottom - a_rect.Top;
                            if (DrawRect.Width / 2 < DrawRect.Height)
                            {
                                // This is a downward triangle. The base runs across the full width
                                // a sixth of the height below the top, and the tip sits a sixth of
                                // the height above the bottom. For DrawRect (0,0,100,80):
                                // rectheight = 78, b = (2,15), c = (100,15) and a = (51,67).
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = a_rect.Bottom - rectheight / 6;
                                b.X = a_rect.Left;
                                b.Y = a_rect.Top + rectheight / 6;
                                c.X = a_rect.Right;
                                c.Y = a_rect.Top + rectheight / 6;
                                // b.Y is a_rect.Top plus rectheight / 6, so it reaches Bottom only
                                // when a_rect has zero height.
                                if (b.Y >= a_rect.Bottom)
                                {
                                    b.Y = b.Y - 1;
                                    c.Y = c.Y - 1;
                                    a.Y = a.Y - 1;
                                }
                            }
                            else
                            {
                                // The wide-rectangle branch is identical to LP_019's, so wide
                                // rectangles get an upward triangle even here.
                                double halfwidth = rectheight * (5 / 6.0);
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom - halfwidth) / 2;
                                b.X = a.X - halfwidth;
                                b.Y = a.Y + halfwidth;
                                c.X = a.X + halfwidth;
                                c.Y = a.Y + halfwidth;
                            }
                            // Because b and c lie above a, the list order still walks base, tip,
                            // base.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { b, a, c });
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();
                            drawingContext.DrawGeometry(BaseShapeFlateColor, new Pen(BaseShapeFrameColor, 2), mypathfigure);
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(null, p, DrawRect);
                        }
                        break;
                    #endregion 
                    //交换器
                    case BaseShapes.SW_001://阶梯矩形
                        {
                            // Same output as LP_001: a flat-filled rectangle with a 2-unit frame
                            // outline.
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, DrawRect);
                        }
                        break;
                    case BaseShapes.SW_003://双层边框矩形
                        {
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, DrawRect);
                            // The inner rectangle is inset 4 on every side and drawn with the same
                            // fill and pen; for DrawRect (0,0,100,80) it is (4,4,92,72). The outer
                            // stroke covers 1 unit either side of the edge and the inner one
                            // covers units 3 to 5, leaving a 2-unit band between them.
                            int gap = 4;
                            // DrawRect must be at least 8 by 8 here, because a negative width or
                            // height makes the Rect constructor throw ArgumentException.
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, new Rect(DrawRect.Left + gap, DrawRect.Top + gap, DrawRect.Width - gap * 2, DrawRect.Height - gap * 2));
                        }
                        break;
                    case BaseShapes.SW_005://带轮边框矩形
                        {
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, DrawRect);
                            // Two extra strokes sit 2 units inside the bottom and right edges and
                            // thicken those sides. The outline covers Bottom - 1 to Bottom + 1 and
                            // this line covers Bottom - 3 to Bottom - 1, so the bottom edge reads
                            // 4 units thick.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left, DrawRect.Top + DrawRect.Height - 2), new Point(DrawRect.Right, DrawRect.Top + DrawRect.Height - 2));
                            // The vertical line does the same for the right edge, running the full
                            // height at Right - 2.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Right - 2, DrawRect.Top), new Point(DrawRect.Right - 2, DrawRect.Top + DrawRect.Height));
                        }
                        break;
                    case BaseShapes.SW_007://对比底色矩形
                        {
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            // The outer fill is a diagonal cross hatch built from the two colours,
                            // so both brushes must be SolidColorBrush. For any other brush type,
                            // the as cast yields null and reading Color throws
                            // NullReferenceException.
                            drawingContext.DrawRectangle(GetHatchBrush(HatchType.DIAGONALCROSS, (BaseShapeFrameColor as SolidColorBrush).Color, (BaseShapeFlateColor as SolidColorBrush).Color), p, DrawRect);
                            // An inset of 20 needs DrawRect to be at least 40 by 40, otherwise the
                            // Rect constructor throws on the negative size. For DrawRect
                            // (0,0,100,80), the plain inner panel is (20,20,60,40), which leaves a
                            // 20-unit hatched frame around it.
                            int gap = 20;
                            drawingContext.DrawRectangle(BaseShapeFlateColor, null, new Rect(DrawRect.Left + gap, DrawRect.Top + gap, DrawRect.Width - gap * 2, DrawRect.Height - gap * 2));
                            // The panel has no outline of its own, so these two lines mark its
                            // bottom and right sides 2 units inside its edges. For the same
                            // rectangle they are y = 58 from x = 20 to 80, and x = 78 from y = 20
                            // to 60.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left + gap, DrawRect.Top + DrawRect.Height - 2 - gap), new Point(DrawRect.Right - gap, DrawRect.Top + DrawRect.Height - 2 - gap));
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Right - 2 - gap, DrawRect.Top + gap), new Point(DrawRect.Right - 2 - gap, DrawRect.Top + DrawRect.Height - gap));

                        }
                        break;
                    case BaseShapes.SW_009://大头底色矩形
                        {
                            double width = DrawRect.Size.Width - 2;
                            double height = DrawRect.Height - 2;
                            Point a = default(Point), b = default(Point), c = default(Point);
                            if (width < 0 || height < 0)
                                return dv.Drawing;
                            Rect a_rect = new Rect(DrawRect.X + 2, DrawRect.Y + 2, width, height);
                            double rectwidth = a_rect.Right - a_rect.Left;
                            double rectheight = a_rect.Bottom - a_rect.Top;
                            if (DrawRect.Width / 2 < DrawRect.Height)
                            {
                                // The triangle matches LP_019's, including the wide-rectangle
                                // branch; this case then adds the thickened bottom and right edges
                                // from SW_005.
                                a.X = DrawRect.Left + rectwidth - (a_rect.Left + a_rect.Right - 2 * DrawRect.Left) / 4;
                                a.Y = (a_rect.Top + a_rect.Bottom) / 2;
                                b.X = DrawRect.Left + (a_rect.Left + a_rect.Right - 2 * DrawRect.Left) / 4;
                                b.Y = a_rect.Top;
                                c.X = DrawRect.Left + (a_rect.Left + a_rect.Right - 2 * DrawRect.Left) / 4;
                                c.Y = a_rect.Bottom;
                                // As in LP_019, this lift is reached only when DrawRect.Height is
                                // exactly 2.
                                if (b.Y >= a_rect.Bottom)
                                {
                                    b.Y = b.Y - 1;
                                    c.Y = c.Y - 1;
                                    a.Y = a.Y - 1;
                                }
                            }
                            else
                            {
                                double halfwidth = rectheight * (5 / 6.0);
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom - halfwidth) / 2;
                                b.X = a.X - halfwidth;
                                b.Y = a.Y + halfwidth;
                                c.X = a.X + halfwidth;
                                c.Y = a.Y + halfwidth;
                            }

                            // The triangle is filled flat and stroked in the frame colour, the
                            // same as LP_019.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { b, a, c });
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();
                            drawingContext.DrawGeometry(BaseShapeFlateColor, new Pen(BaseShapeFrameColor, 2), mypathfigure);
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(null, p, DrawRect);
                            // DrawRect.Top + Height - 2 and DrawRect.Left + Width - 2 are the same
                            // positions as Bottom - 2 and Right - 2, so these lines match SW_005.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left, DrawRect.Top + DrawRect.Height - 2), new Point(DrawRect.Right, DrawRect.Top + DrawRect.Height - 2));
                            // This is the right-side line, the same as in SW_005 and written in
                            // terms of Width and Left.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Width - 2 + DrawRect.Left, DrawRect.Top), new Point(DrawRect.Width - 2 + DrawRect.Left, DrawRect.Top + DrawRect.Height));
                        }
                        break;
                    case BaseShapes.SW_011://小头底色矩形
                        {
                            //底色
                            //边框
                            double width = DrawRect.Size.Width - 2;
                            double height = DrawRect.Height - 2;
                            Point a = default(Point), b = default(Point), c = default(Point);
                            if (width < 0 || height < 0)
                                return dv.Drawing;
                            Rect a_rect = new Rect(DrawRect.X + 2, DrawRect.Y + 2, width, height);
                            double rectwidth = a_rect.Right - a_rect.Left;
                            double rectheight = a_rect.Bottom - a_rect.Top;
                            if (DrawRect.Width / 2 < DrawRect.Height)
                            {
                                // The triangle is LP_021's, with the tip on the left; the bottom
                                // and right lines from SW_005 follow it.
                                a.X = DrawRect.Left + (a_rect.Left + a_rect.Right - 2 * DrawRect.Left) / 4;
                                a.Y = (a_rect.Top + a_rect.Bottom) / 2;
                                b.X = a.X + rectwidth / 2;
                                b.Y = a_rect.Top;
                                c.X = a.X + rectwidth / 2;
                                c.Y = a_rect.Bottom;
                                // Only a zero-height a_rect triggers this lift.
                                if (b.Y >= a_rect.Bottom)
                                {
                                    b.Y = b.Y - 1;
                                    c.Y = c.Y - 1;
                                    a.Y = a.Y - 1;
                                }
                            }
                            else
                            {
                                double halfwidth = rectheight * (5 / 6.0);
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom - halfwidth) / 2;
                                b.X = a.X - halfwidth;
                                b.Y = a.Y + halfwidth;
                                c.X = a.X + halfwidth;
                                c.Y = a.Y + halfwidth;
                            }

                            // The drawing sequence is triangle, border, then the two inner lines.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { b, a, c });
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();
                            drawingContext.DrawGeometry(BaseShapeFlateColor, new Pen(BaseShapeFrameColor, 2), mypathfigure);
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(null, p, DrawRect);
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left, DrawRect.Top + DrawRect.Height - 2), new Point(DrawRect.Right, DrawRect.Top + DrawRect.Height - 2));
                            // The right-side line sits 2 units inside the right edge, as in
                            // SW_005.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left + DrawRect.Width - 2, DrawRect.Top), new Point(DrawRect.Left + DrawRect.Width - 2, DrawRect.Top + DrawRect.Height));
                        }
                        break;
                    case BaseShapes.SW_013://耳伸底色矩形
                        {
                            //底色
                            //边框
                            double width = DrawRect.Size.Width - 2;
                            double height = DrawRect.Height - 2;
                            Point a = default(Point), b = default(Point), c = default(Point);
                            if (width < 0 || height < 0)
                                return dv.Drawing;
                            Rect a_rect = new Rect(DrawRect.X + 2, DrawRect.Y + 2, width, height);
                            double rectwidth = a_rect.Right - a_rect.Left;
                            double rectheight = a_rect.Bottom - a_rect.Top;
                            if (DrawRect.Width / 2 < DrawRect.Height)
                            {
                                // The triangle is LP_023's, including the possible one-unit lift
                                // when the base would pass a_rect's bottom.
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom) / 2 - rectwidth * (1 / 4.0);
                                b.X = a.X - rectwidth / 2;
                                b.Y = a.Y + rectwidth / 2;
                                c.X = a.X + rectwidth / 2;
                                c.Y = a.Y + rectwidth / 2;
                                // For DrawRect (0,0,99,50), b.Y = 50.25 reaches this lift and ends
                                // at 49.25.
                                if (b.Y >= a_rect.Bottom)
                                {
                                    b.Y = b.Y - 1;
                                    c.Y = c.Y - 1;
                                    a.Y = a.Y - 1;
                                }
                            }
                            else
                            {
                                double halfwidth = rectheight * (5 / 6.0);
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom - halfwidth) / 2;
                                b.X = a.X - halfwidth;
                                b.Y = a.Y + halfwidth;
                                c.X = a.X + halfwidth;
                                c.Y = a.Y + halfwidth;
                            }

                            // The points are ordered base, apex, base, as before.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { b, a, c });
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();
                            // Unlike the earlier triangle cases, the triangle is filled with the
                            // frame brush and drawn without a pen, so it appears as a solid
                            // frame-coloured shape.
                            drawingContext.DrawGeometry(BaseShapeFrameColor, null, mypathfigure);
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            // The border and the two inner lines match SW_009.
                            drawingContext.DrawRectangle(null, p, DrawRect);

                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left, DrawRect.Top + DrawRect.Height - 2), new Point(DrawRect.Right, DrawRect.Top + DrawRect.Height - 2));
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left + DrawRect.Width - 2, DrawRect.Top), new Point(DrawRect.Left + DrawRect.Width - 2, DrawRect.Top + DrawRect.Height));
                        }
                        break;
                    case BaseShapes.SW_015://耳缩底色矩形
                        {
                            //底色
                            //边框
                            double width = DrawRect.Size.Width - 2;
                            double height = DrawRect.Height - 2;
                            Point a = default(Point), b = default(Point), c = default(Point);
                            if (width < 0 || height < 0)
                                return dv.Drawing;
                            Rect a_rect = new Rect(DrawRect.X + 2, DrawRect.Y + 2, width, height);
                            double rectwidth = a_rect.Right - a_rect.Left;
                            double rectheight = a_rect.Bottom - a_rect.Top;
                            if (DrawRect.Width / 2 < DrawRect.Height)
                            {
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                // The triangle is LP_025's, pointing down in the sideways branch.
                                a.Y = a_rect.Bottom - rectheight / 6;
                                b.X = a_rect.Left;
                                b.Y = a_rect.Top + rectheight / 6;
                                c.X = a_rect.Right;
                                c.Y = a_rect.Top + rectheight / 6;
                                // b.Y is a sixth of the height below the top, so only a
                                // zero-height a_rect gets here.
                                if (b.Y >= a_rect.Bottom)
                                {
                                    b.Y = b.Y - 1;
                                    c.Y = c.Y - 1;
                                    a.Y = a.Y - 1;
                                }
                            }
                            else
                            {
                                double halfwidth = rectheight * (5 / 6.0);
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom - halfwidth) / 2;
                                b.X = a.X - halfwidth;
                                b.Y = a.Y + halfwidth;
                                c.X = a.X + halfwidth;
                                c.Y = a.Y + halfwidth;
                            }

                            // The points go base, tip, base.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { b, a, c });
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();
                            // Like SW_013, the triangle is filled with the frame brush and has no
                            // pen.
                            drawingContext.DrawGeometry(BaseShapeFrameColor, null, mypathfigure);
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(null, p, DrawRect);
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left, DrawRect.Top + DrawRect.Height - 2), new Point(DrawRect.Right, DrawRect.Top + DrawRect.Height - 2));
                            // The right-side line sits 2 units inside the right edge.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left + DrawRect.Width - 2, DrawRect.Top), new Point(DrawRect.Left + DrawRect.Width - 2, DrawRect.Top + DrawRect.Height));
                        }
                        break;
                    case BaseShapes.SW_017: //双层边框圆形
                        {
                            //外边圆 最小的边
                            double mindoubleuarelength = Math.Min(DrawRect.Width, DrawRect.Height);
                            //半径
                            double d = mindoubleuarelength / 2;
                            //圆心
                            Point centerpoint = new Point(DrawRect.Width / 2, DrawRect.Height / 2);
                            //底色
                            RectangleGeometry rg = new RectangleGeometry(DrawRect);
                            if (rg.CanFreeze) rg.Freeze();
                            // The clip and circle setup are the same as in LP_007: the flat colour
                            // fills only the corners outside the inscribed circle.
                            EllipseGeometry eg = new EllipseGeometry(new Rect(DrawRect.Left + centerpoint.X - d, DrawRect.Top + centerpoint.Y - d, mindoubleuarelength, mindoubleuarelength));
                            if (eg.CanFreeze) eg.Freeze();
                            CombinedGeometry cg = new CombinedGeometry(eg, rg);
                            // As in LP_007, the mode is set before the geometry is frozen.
                            cg.GeometryCombineMode = GeometryCombineMode.Xor;
                            if (cg.CanFreeze) cg.Freeze();
                            // The clip limits the flat fill to the corners outside the circle.
                            drawingContext.PushClip(cg);
                            drawingContext.DrawRectangle(  BaseShapeFlateColor, null, DrawRect);
                            // The clip must be popped before the circles are drawn, otherwise
                            // their interiors would be clipped away.
                            drawingContext.Pop();
                            //花
                            if (BaseShapeFlateColor.CanFreeze) BaseShapeFlateColor.Freeze();
                            
                            // The earlier freeze of BaseShapeFlateColor acts on the caller's
                            // brush, as in LP_005.
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze(); 
                            // The outer circle is filled flat with a frame-coloured stroke. A
                            // second circle, 7 units smaller in radius and 5 units lower, covers
                            // most of it.
                            drawingContext.DrawEllipse(BaseShapeFlateColor, p, new Point(DrawRect.Left + centerpoint.X, DrawRect.Top + centerpoint.Y), d, d);
                            // For a 60 by 60 DrawRect at the origin, d = 30, so the inner circle
                            // has centre (30,35) and radius 23 and spans y 12 to 58. The ring is
                            // therefore 2 thick at the bottom, 12 at the top and 7 at each side.
                            // The radius d - 7 stays non-negative only when the shorter side is at
                            // least 14.
                            drawingContext.DrawEllipse(BaseShapeFlateColor, p, new Point(DrawRect.Left + centerpoint.X, DrawRect.Top + centerpoint.Y + 5), d - 7, d - 7);
                        }
                        break;
                    case BaseShapes.SW_019://双层边框底色圆形
                        {
                            //外边圆 最小的边
                            double mindoubleuarelength = Math.Min(DrawRect.Width, DrawRect.Height);
                            //半径
                            double d = mindoubleuarelength / 2;
                            //圆心
                            Point centerpoint = new Point(DrawRect.Width / 2, DrawRect.Height / 2);
                            //底色
                            RectangleGeometry rg = new RectangleGeometry(DrawRect);
                            if (rg.CanFreeze) rg.Freeze();
                            // The geometry is the same as SW_017: the circle is inscribed on the
                            // shorter side and centred.
                            EllipseGeometry eg = new EllipseGeometry(new Rect(DrawRect.Left + centerpoint.X - d, DrawRect.Top + centerpoint.Y - d, mindoubleuarelength, mindoubleuarelength));
                            if (eg.CanFreeze) eg.Freeze();
                            CombinedGeometry cg = new CombinedGeometry(eg, rg);
                            cg.GeometryCombineMode = GeometryCombineMode.Xor;
                            if (cg.CanFreeze) cg.Freeze();
                            drawingContext.PushClip(cg);
                            // Here the corners outside the circle take the frame brush, where
                            // SW_017 uses the flat brush. The circles themselves are drawn the
                            // same way.
                            drawingContext.DrawRectangle(BaseShapeFrameColor, null, DrawRect);
                            drawingContext.Pop();
                            //花
                            if (BaseShapeFlateColor.CanFreeze) BaseShapeFlateColor.Freeze();

                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawEllipse(BaseShapeFlateColor, p, new Point(DrawRect.Left + centerpoint.X, DrawRect.Top + centerpoint.Y), d, d);
                            // The inner circle is offset 5 units down with radius d - 7, as traced
                            // for SW_017.
                            drawingContext.DrawEllipse(BaseShapeFlateColor, p, new Point(DrawRect.Left + centerpoint.X, DrawRect.Top + centerpoint.Y + 5), d - 7, d - 7);
                        }
                        break;


                    //设计器
                    case BaseShapes.SW_002://阶梯矩形
                        {
                            // Same output as SW_001.
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, DrawRect);
                        }
                        break;
                    case BaseShapes.SW_004://双层边框矩形
                        {
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, DrawRect);
                            // Same as SW_003: an inset of 4, so DrawRect must be at least 8 by 8
                            // or the Rect constructor throws.
                            int gap = 4;
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, new Rect(DrawRect.Left + gap, DrawRect.Top + gap, DrawRect.Width - gap * 2, DrawRect.Height - gap * 2));
                        }
                        break;
                    case BaseShapes.SW_006://带轮边框矩形
                        {
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, DrawRect);
                            // This mirrors SW_005: the extra lines sit 2 units inside the top and
                            // left edges, so those two sides read 4 units thick instead.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left, DrawRect.Top + 2), new Point(DrawRect.Right, DrawRect.Top + 2));
                            // The vertical line runs the full height at Left + 2.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left + 2, DrawRect.Top), new Point(DrawRect.Left + 2, DrawRect.Top + DrawRect.Height));
                        }
                        break;
                    case BaseShapes.SW_008://对比底色矩形
                        {
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            // The hatch is the same as in SW_007, with the same requirement that
                            // both brushes be SolidColorBrush.
                            drawingContext.DrawRectangle(GetHatchBrush(HatchType.DIAGONALCROSS, (BaseShapeFrameColor as SolidColorBrush).Color, (BaseShapeFlateColor as SolidColorBrush).Color), p, DrawRect);
                            int gap = 20;
                            // Unlike SW_007, the inner panel also gets the frame outline; the
                            // 20-unit inset again needs DrawRect to be at least 40 by 40.
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, new Rect(DrawRect.Left + gap, DrawRect.Top + gap, DrawRect.Width - gap * 2, DrawRect.Height - gap * 2));
                            // These lines sit 2 units outside the panel's top and left edges. For
                            // DrawRect (0,0,100,80) they are y = 18 from x = 20 to 80, and x = 18
                            // from y = 20 to 60. The panel's own stroke covers 19 to 21, so
                            // together the top and left edges read 4 units thick, from 17 to 21.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left + gap, DrawRect.Top - 2 + gap), new Point(DrawRect.Right - gap, DrawRect.Top - 2 + gap));
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left - 2 + gap, DrawRect.Top + gap), new Point(DrawRect.Left - 2 + gap, DrawRect.Top + DrawRect.Height - gap));
                        }
                        break;
                    case BaseShapes.SW_010://小头底色矩形
                        {
                            //底色
                            //边框
                            double width = DrawRect.Size.Width - 2;
                            double height = DrawRect.Height - 2;
                            Point a = default(Point), b = default(Point), c = default(Point);
                            if (width < 0 || height < 0)
                                return dv.Drawing;
                            Rect a_rect = new Rect(DrawRect.X + 2, DrawRect.Y + 2, width, height);
                            double rectwidth = a_rect.Right - a_rect.Left;
                            double rectheight = a_rect.Bottom - a_rect.Top;
                            if (DrawRect.Width / 2 < DrawRect.Height)
                            {
                                // The triangle is LP_019's, with the tip to the right, combined
                                // with SW_006's top and left lines.
                                a.X = DrawRect.Left + rectwidth - (a_rect.Left + a_rect.Right - 2 * DrawRect.Left) / 4;
                                a.Y = (a_rect.Top + a_rect.Bottom) / 2;
                                b.X = DrawRect.Left + (a_rect.Left + a_rect.Right - 2 * DrawRect.Left) / 4;
                                b.Y = a_rect.Top;
                                c.X = DrawRect.Left + (a_rect.Left + a_rect.Right - 2 * DrawRect.Left) / 4;
                                c.Y = a_rect.Bottom;
                                // Only DrawRect.Height of exactly 2 reaches this lift.
                                if (b.Y >= a_rect.Bottom)
                                {
                                    b.Y = b.Y - 1;
                                    c.Y = c.Y - 1;
                                    a.Y = a.Y - 1;
                                }
                            }
                            else
                            {
                                double halfwidth = rectheight * (5 / 6.0);
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom - halfwidth) / 2;
                                b.X = a.X - halfwidth;
                                b.Y = a.Y + halfwidth;
                                c.X = a.X + halfwidth;
                                c.Y = a.Y + halfwidth;
                            }

                            // The triangle is filled flat and stroked in the frame colour.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { b, a, c });
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();
                            drawingContext.DrawGeometry(BaseShapeFlateColor, new Pen(BaseShapeFrameColor, 2), mypathfigure);
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(null, p, DrawRect);
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left, DrawRect.Top + 2), new Point(DrawRect.Right, DrawRect.Top + 2));
                            // The left-side line runs the full height at Left + 2.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left + 2, DrawRect.Top), new Point(DrawRect.Left + 2, DrawRect.Top + DrawRect.Height));
                        }
                        break;
                    case BaseShapes.SW_012://大头底色矩形
                        {
                            //底色
                            //边框
                            double width = DrawRect.Size.Width - 2;
                            double height = DrawRect.Height - 2;
                            Point a = default(Point), b = default(Point), c = default(Point);
                            if (width < 0 || height < 0)
                                return dv.Drawing;
                            Rect a_rect = new Rect(DrawRect.X + 2, DrawRect.Y + 2, width, height);
                            double rectwidth = a_rect.Right - a_rect.Left;
                            double rectheight = a_rect.Bottom - a_rect.Top;
                            if (DrawRect.Width / 2 < DrawRect.Height)
                            {
                                // The triangle is LP_021's, with the tip to the left, combined
                                // with SW_006's top and left lines.
                                a.X = DrawRect.Left + (a_rect.Left + a_rect.Right - 2 * DrawRect.Left) / 4;
                                a.Y = (a_rect.Top + a_rect.Bottom) / 2;
                                b.X = a.X + rectwidth / 2;
                                b.Y = a_rect.Top;
                                c.X = a.X + rectwidth / 2;
                                c.Y = a_rect.Bottom;
                                if (b.Y >= a_rect.Bottom)
                                {
                                    b.Y = b.Y - 1;
                                    c.Y = c.Y - 1;
                                    a.Y = a.Y - 1;
                                }
                            }
                            else
                            {
                                double halfwidth = rectheight * (5 / 6.0);
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom - halfwidth) / 2;
                                b.X = a.X - halfwidth;
                                b.Y = a.Y + halfwidth;
                                c.X = a.X + halfwidth;
                                c.Y = a.Y + halfwidth;
                            }

                            // The drawing order is triangle, border, then the lines.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { b, a, c });
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();
                            drawingContext.DrawGeometry(BaseShapeFlateColor, new Pen(BaseShapeFrameColor, 2), mypathfigure);
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(null, p, DrawRect);
                            // The top line sits 2 units below the top edge, thickening it as in
                            // SW_006.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left, DrawRect.Top + 2), new Point(DrawRect.Right, DrawRect.Top + 2));
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left + 2, DrawRect.Top), new Point(DrawRect.Left + 2, DrawRect.Top + DrawRect.Height));
                        }
                        break;
                    case BaseShapes.SW_014://耳伸底色矩形
                        {
                            //底色
                            //边框
                            double width = DrawRect.Size.Width - 2;
                            double height = DrawRect.Height - 2;
                            Point a = default(Point), b = default(Point), c = default(Point);
                            if (width < 0 || height < 0)
                                return dv.Drawing;
                            Rect a_rect = new Rect(DrawRect.X + 2, DrawRect.Y + 2, width, height);
                            double rectwidth = a_rect.Right - a_rect.Left;
                            double rectheight = a_rect.Bottom - a_rect.Top;
                            if (DrawRect.Width / 2 < DrawRect.Height)
                            {
                                // The triangle is LP_023's. Here it is filled flat with a frame
                                // outline, where SW_013 fills it with the frame brush and no pen.
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom) / 2 - rectwidth * (1 / 4.0);
                                b.X = a.X - rectwidth / 2;
                                b.Y = a.Y + rectwidth / 2;
                                c.X = a.X + rectwidth / 2;
                                c.Y = a.Y + rectwidth / 2;
                                // This lift applies when rectwidth is at least twice rectheight,
                                // as traced for LP_023.
                                if (b.Y >= a_rect.Bottom)
                                {
                                    b.Y = b.Y - 1;
                                    c.Y = c.Y - 1;
                                    a.Y = a.Y - 1;
                                }
                            }
                            else
                            {
                                double halfwidth = rectheight * (5 / 6.0);
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom - halfwidth) / 2;
                                b.X = a.X - halfwidth;
                                b.Y = a.Y + halfwidth;
                                c.X = a.X + halfwidth;
                                c.Y = a.Y + halfwidth;
                            }

                            // The points are ordered base, apex, base.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { b, a, c });
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();
                            drawingContext.DrawGeometry(BaseShapeFlateColor, new Pen(BaseShapeFrameColor, 2), mypathfigure);
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(null, p, DrawRect);

                            // The top and left lines match SW_006.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left, DrawRect.Top + 2), new Point(DrawRect.Right, DrawRect.Top + 2));
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left + 2, DrawRect.Top), new Point(DrawRect.Left + 2, DrawRect.Top + DrawRect.Height));
                        }
                        break;
                    case BaseShapes.SW_016://耳缩底色矩形
                        {
                            //底色
                            //边框
                            double width = DrawRect.Size.Width - 2;
                            double height = DrawRect.Height - 2;
                            Point a = default(Point), b = default(Point), c = default(Point);
                            if (width < 0 || height < 0)
                                return dv.Drawing;
                            Rect a_rect = new Rect(DrawRect.X + 2, DrawRect.Y + 2, width, height);
                            double rectwidth = a_rect.Right - a_rect.Left;
                            double rectheight = a_rect.Bottom - a_rect.Top;
                            if (DrawRect.Width / 2 < DrawRect.Height)
                            {
                                // The triangle is LP_025's, pointing down, filled flat and
                                // outlined, unlike SW_015's frame-filled version.
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = a_rect.Bottom - rectheight / 6;
                                b.X = a_rect.Left;
                                b.Y = a_rect.Top + rectheight / 6;
                                c.X = a_rect.Right;
                                c.Y = a_rect.Top + rectheight / 6;
                                // Only a zero-height a_rect reaches this lift.
                                if (b.Y >= a_rect.Bottom)
                                {
                                    b.Y = b.Y - 1;
                                    c.Y = c.Y - 1;
                                    a.Y = a.Y - 1;
                                }
                            }
                            else
                            {
                                double halfwidth = rectheight * (5 / 6.0);
                                a.X = (a_rect.Left + a_rect.Right) / 2;
                                a.Y = (a_rect.Top + a_rect.Bottom - halfwidth) / 2;
                                b.X = a.X - halfwidth;
                                b.Y = a.Y + halfwidth;
                                c.X = a.X + halfwidth;
                                c.Y = a.Y + halfwidth;
                            }

                            // The points are ordered base, tip, base.
                            var mypathfigure = sydetro.ixsaFen.Geometry.DrawPolygon(new List<Point>() { b, a, c });
                            if (mypathfigure.CanFreeze) mypathfigure.Freeze();
                            drawingContext.DrawGeometry(BaseShapeFlateColor, new Pen(BaseShapeFrameColor, 2), mypathfigure);
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(null, p, DrawRect);
                            // The top and left lines match SW_006.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left, DrawRect.Top + 2), new Point(DrawRect.Right, DrawRect.Top + 2));
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left + 2, DrawRect.Top), new Point(DrawRect.Left + 2, DrawRect.Top + DrawRect.Height));
                        }
                        break;
                    case BaseShapes.SW_018://双层边框圆形
                        {
                            //外边圆 最小的边
                            double mindoubleuarelength = Math.Min(DrawRect.Width, DrawRect.Height);
                            //半径
                            double d = mindoubleuarelength / 2;
                            //圆心
                            Point centerpoint = new Point(DrawRect.Width / 2, DrawRect.Height / 2);
                            //底色
                            RectangleGeometry rg = new RectangleGeometry(DrawRect);
                            if (rg.CanFreeze) rg.Freeze();
                            // The drawing is identical to SW_017: flat corners outside the circle,
                            // an outer circle, and a smaller inner circle shifted down.
                            EllipseGeometry eg = new EllipseGeometry(new Rect(DrawRect.Left + centerpoint.X - d, DrawRect.Top + centerpoint.Y - d, mindoubleuarelength, mindoubleuarelength));
                            if (eg.CanFreeze) eg.Freeze();
                            CombinedGeometry cg = new CombinedGeometry(eg, rg);
                            cg.GeometryCombineMode = GeometryCombineMode.Xor;
                            if (cg.CanFreeze) cg.Freeze();
                            drawingContext.PushClip(cg);
                            // The flat brush fills only the corners while the Xor clip is active.
                            drawingContext.DrawRectangle(  BaseShapeFlateColor, null, DrawRect);
                            drawingContext.Pop();
                            //花
                            if (BaseShapeFlateColor.CanFreeze) BaseShapeFlateColor.Freeze();
                 
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawEllipse(BaseShapeFlateColor, p, new Point(DrawRect.Left + centerpoint.X, DrawRect.Top + centerpoint.Y), d, d);
                            // The inner circle has radius d - 7 and sits 5 units lower, as traced
                            // for SW_017.
                            drawingContext.DrawEllipse(BaseShapeFlateColor, p, new Point(DrawRect.Left + centerpoint.X, DrawRect.Top + centerpoint.Y + 5), d - 7, d - 7);
                        }
                        break;
                    case BaseShapes.SW_020://双层边框底色圆形
                        {
                            //外边圆 最小的边
                            double mindoubleuarelength = Math.Min(DrawRect.Width, DrawRect.Height);
                            //半径
                            double d = mindoubleuarelength / 2;
                            //圆心
                            Point centerpoint = new Point(DrawRect.Width / 2, DrawRect.Height / 2);
                            //底色
                            RectangleGeometry rg = new RectangleGeometry(DrawRect);
                            if (rg.CanFreeze) rg.Freeze();
                            // The drawing is identical to SW_019.
                            EllipseGeometry eg = new EllipseGeometry(new Rect(DrawRect.Left + centerpoint.X - d, DrawRect.Top + centerpoint.Y - d, mindoubleuarelength, mindoubleuarelength));
                            if (eg.CanFreeze) eg.Freeze();
                            CombinedGeometry cg = new CombinedGeometry(eg, rg);
                            cg.GeometryCombineMode = GeometryCombineMode.Xor;
                            if (cg.CanFreeze) cg.Freeze();
                            drawingContext.PushClip(cg);
                            // The corners are painted in the frame colour, as in SW_019.
                            drawingContext.DrawRectangle(BaseShapeFrameColor , null, DrawRect);
                            drawingContext.Pop();
                            //花
                            if (BaseShapeFlateColor.CanFreeze) BaseShapeFlateColor.Freeze();

                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawEllipse(BaseShapeFlateColor, p, new Point(DrawRect.Left + centerpoint.X, DrawRect.Top + centerpoint.Y), d, d);
                            // The inner circle is placed as in SW_017, so the shorter side must be
                            // at least 14 for its radius to stay non-negative.
                            drawingContext.DrawEllipse(BaseShapeFlateColor, p, new Point(DrawRect.Left + centerpoint.X, DrawRect.Top + centerpoint.Y + 5), d - 7, d - 7);
                        }
                        break;

                    //流记图库
                    case BaseShapes.F_001://阶梯矩形
                        {
                            // A 1-unit pen gives a thinner outline than the other plain
                            // rectangles, and its stroke reaches only half a unit outside
                            // DrawRect.
                            Pen p = new Pen(BaseShapeFrameColor, 1);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, DrawRect);
                        }
                        break;
                    case BaseShapes.F_002://双层边框矩形
                        {
                            // Same output as SW_001 and LP_001.
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, DrawRect);
                        }
                        break;
                    case BaseShapes.F_003://带轮边框矩形
                        {
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, DrawRect);
                            // The bottom and right lines are the same as in SW_005.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left, DrawRect.Top + DrawRect.Height - 2), new Point(DrawRect.Right, DrawRect.Top + DrawRect.Height - 2));
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left + DrawRect.Width - 2, DrawRect.Top), new Point(DrawRect.Left + DrawRect.Width - 2, DrawRect.Top + DrawRect.Height));
                        }
                        break;
                    case BaseShapes.F_004://对比底色矩形
                        {
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, DrawRect);
                            // The top and left lines are the same as in SW_006.
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left, DrawRect.Top + 2), new Point(DrawRect.Right, DrawRect.Top + 2));
                            drawingContext.DrawLine(new Pen(BaseShapeFrameColor, 2), new Point(DrawRect.Left + 2, DrawRect.Top), new Point(DrawRect.Left + 2, DrawRect.Top + DrawRect.Height));
                        }
                        break;
                    case BaseShapes.F_005://双层边框矩形
                        {
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            if (p.CanFreeze) p.Freeze();
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, DrawRect);
                            // This uses the same inset of 4 (a size reduction of 8) as SW_003, so
                            // DrawRect must be at least 8 by 8.
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, new Rect(DrawRect.Left + 4, DrawRect.Top + 4, DrawRect.Width - 8, DrawRect.Height - 8));
                        }
                        break;
                    case BaseShapes.F_006://双层边框矩形
                        {
                            Pen p = new Pen(BaseShapeFrameColor, 2);
                            // The dash style must be set before the Freeze on the next line,
                            // because a frozen pen rejects changes with InvalidOperationException.
                            p.DashStyle = System.Windows.Media.DashStyles.DashDot;
                            if (p.CanFreeze) p.Freeze();
                            // The fill is solid; only the outline is dashed.
                            drawingContext.DrawRectangle(BaseShapeFlateColor, p, DrawRect);
                        }
                        break;
                }
            }
            // This is read after the using block has closed the context, which is when the
            // recorded commands become the visual's content. The returned DrawingGroup holds
            // everything the chosen case drew.
            return dv.Drawing;
        }
        #endregion 
    }
}
