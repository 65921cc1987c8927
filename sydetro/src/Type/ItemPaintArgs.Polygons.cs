/*
 * Draws ellipses, polygons, chords, arcs and fan shapes for an item onto whichever surface the
 * paint arguments carry. That is the WPF drawing context gr when it is set, and otherwise the GDI+
 * Graphics g. Each method first maps its input into screen space by scaling with gData.ZoomX/ZoomY
 * and offsetting by gData.Rectangle; the polygon paths also apply LW, LH, LX and LY, and the
 * Direct variants pass coordinates through unchanged. When CheckVisibleScreenLine is set, the
 * shape's screen bounds are tested with isVisibleScreenRect and an off-screen shape is skipped.
 * Every method returns a DrawResult and reports exceptions raised in its drawing code through
 * Exception with the method name, rather than letting them escape.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Color = System.Drawing.Color;
using Point = System.Windows.Point;
using Brush = System.Drawing.Brush;

namespace sydetro.Type {
    public partial class ItemPaintArgs : EventArgs {

        /// <summary>
        /// Strokes the ellipse inscribed in Rect, given in unzoomed item coordinates, with a pen
        /// built from Color, Thickness and the dash Type. Unlike the polygon methods, GeoData is
        /// filled on both the WPF and GDI branches. It holds an EllipseGeometry with the same
        /// center and radii that were drawn.
        /// </summary>
        public DrawResult DrawEllipse(Color Color, double Thickness, BD_LineDashTypes Type, Rect Rect) {
            DrawResult dr = new DrawResult();
            double W = Rect.Width;
            double H = Rect.Height;

            Rect r = new Rect() { X = Rect.X, Y = Rect.Y, Width = W, Height = H, };

            try {
                //시작점 이동 및 크기변경
                Rect Re = AddPointAndZoomSize(r, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
                // When culling is on and the mapped rectangle lies off screen, this returns before
                // drawing and leaves GeoData unset, the same result a caught exception produces.
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(Re)) return dr; }
                // WPF's DrawEllipse takes a center and two radii rather than a box. A mapped
                // rectangle at (100, 40) of size 60 x 20 gives center (130, 50), RadiusX 30 and
                // RadiusY 10.
                Point Center = new Point(Re.Left + Re.Width / 2, Re.Top + Re.Height / 2);
                double RadiusX = Re.Width / 2;
                double RadiusY = Re.Height / 2;
                if (gr != null) {
                    gr.DrawEllipse(null, GetWPFLineDashStyle(Color, Thickness, Type), Center, RadiusX, RadiusY);
                } else {
                    // Smoothing is raised to HighQuality only when Var.isBDEditorAntiAlias is
                    // false. RenderTempData is called before the mode change and
                    // RenderTempResetData after the draw, both keyed on this same local flag so
                    // the two calls stay paired.
                    bool isAntiAlias = !Var.isBDEditorAntiAlias;
                    if (isAntiAlias) {
                        Var.RenderTempData(g);
                        g.SmoothingMode = SmoothingMode.HighQuality;
                    }
                    // GDI+ takes the bounding box directly, so the rectangle is converted to
                    // RectangleF instead of using the center and radii.
                    var rectf = Re.ToRectangleF();
                    g.DrawEllipse(GetGDILineDashStyle(Color, Thickness, Type), rectf);



                    if (isAntiAlias) Var.RenderTempResetData(g);
                }
                var geo = new EllipseGeometry();
                geo.Center = Center; geo.RadiusX = RadiusX; geo.RadiusY = RadiusY;
                dr.GeoData = geo;
            } catch (Exception ex) {
                // The exception is handed on with the method name, and the DrawResult created at
                // the start is still returned. Its GeoData is unset because GeoData is assigned
                // last inside the try.
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        /// <summary>
        /// Strokes a circle of the given diameter centered on (X, Y) with a caller-supplied GDI
        /// pen. No zoom or offset is applied, so X and Y must already be screen coordinates. A null
        /// pen returns an empty result before anything is drawn.
        /// </summary>
        public DrawResult DrawEllipseDirect(System.Drawing.Pen pen, double X, double Y, double diameter) {
            DrawResult dr = new DrawResult();
            if (pen == null) return dr;

            // A zero or negative diameter falls back to 5, which also keeps the Rect below from
            // getting a negative size; the WPF Rect constructor rejects that with an exception.
            // Example: X = 50, Y = 50 and diameter 0 give a 5 x 5 box at (47.5, 47.5).
            if (diameter <= 0) diameter = 5d;
            double radius = diameter / 2;
            Rect rect = new Rect(X - radius, Y - radius, diameter, diameter);
            try {
                Rect Re = rect;
                // The box is tested as built, since it is already in screen space.
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(Re)) return dr; }
                Point Center = new Point(Re.Left + Re.Width / 2, Re.Top + Re.Height / 2);
                double RadiusX = Re.Width / 2;
                double RadiusY = Re.Height / 2;
                if (gr != null) {
                    // The GDI pen is converted with ToMediaPen for the WPF context, while the GDI
                    // branch uses the same pen object unconverted.
                    gr.DrawEllipse(null, pen.ToMediaPen(), Center, RadiusX, RadiusY);
                } else {
                    bool isAntiAlias = !Var.isBDEditorAntiAlias;
                    if (isAntiAlias) {
                        Var.RenderTempData(g);
                       g.SmoothingMode = SmoothingMode.HighQuality;
                    }
                    var rectf = Re.ToRectangleF();
                    g.DrawEllipse(pen, rectf);
                    if (isAntiAlias) Var.RenderTempResetData(g);
                }
                var geo = new EllipseGeometry();
                geo.Center = Center; geo.RadiusX = RadiusX; geo.RadiusY = RadiusY;
                dr.GeoData = geo;
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        /// <summary>
        /// Strokes a closed polygon through pts with a GDI pen. Each point is mapped to screen
        /// space, the mapped points' bounding box is used for culling, and the outline is drawn on
        /// whichever surface is active. An empty array returns before drawing. A null array throws
        /// inside the try and is reported through Exception.
        /// </summary>
        public DrawResult DrawPolygon(System.Drawing.Pen pen, Point[] pts) {
            DrawResult dr = new DrawResult();
            try {
                if (pen == null) return dr;
                if (pts.Length == 0) return dr;
                // The mapped points go into a new array, so the caller's pts is not modified.
                PointF[] p = new PointF[pts.Length];
                double MinX = double.MaxValue;
                double MinY = double.MaxValue;
                double MaxX = double.MinValue;
                double MaxY = double.MinValue;
                for (int i = 0; i < pts.Length; i++) {
                    Point pt = pts[i];
                    // Maps item coordinates to screen coordinates: scale by the zoom and by LW/LH,
                    // then offset by the view rectangle's top-left and LX/LY. Example: pt.X = 10,
                    // ZoomX = 2, LW = 1.5, Rectangle.Left = 100 and LX = 5 give 10 * 2 * 1.5 + 100
                    // + 5 = 135.
                    p[i] = new PointF(
                        (float)(pt.X * gData.ZoomX * LW + gData.Rectangle.Left + LX),
                        (float)(pt.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY));
                    // Bounds are taken from the mapped float values, so culling tests the
                    // coordinates that are actually drawn, not the input ones.
                    MinX = Math.Min(MinX, p[i].X);
                    MinY = Math.Min(MinY, p[i].Y);
                    MaxX = Math.Max(MaxX, p[i].X);
                    MaxY = Math.Max(MaxY, p[i].Y);
                }
                // Min and max start at opposite extremes so the first point sets both. Since there
                // is at least one point, width and height are never negative, and a single point
                // gives a zero-size box.
                Rect r = new Rect(MinX, MinY, MaxX - MinX, MaxY - MinY);
                // Culling comes after mapping because isVisibleScreenRect is given screen-space
                // bounds in every method here.
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(r)) return dr; }
                if (gr != null) {
                    // On the WPF side, Geometry_Polygon turns the mapped points into a geometry
                    // that is both drawn and returned in GeoData. The GDI branch draws the points
                    // directly and leaves GeoData unset.
                    var path = Geometry_Polygon(p);
                    gr.DrawGeometry(null, pen.ToMediaPen(), path);
                    dr.GeoData = path;
                } else {
                    bool isAntiAlias = !Var.isBDEditorAntiAlias;
                    if (isAntiAlias) {
                        Var.RenderTempData(g);
                        g.SmoothingMode = SmoothingMode.HighQuality;
                    }
                    g.DrawPolygon(pen, p);

                    if (isAntiAlias) Var.RenderTempResetData(g);
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        /// <summary>
        /// PointF[] counterpart of the Point[] pen overload. The mapping, bounds and culling steps
        /// are identical; only the element type of pts differs.
        /// </summary>
        public DrawResult DrawPolygon(System.Drawing.Pen pen, PointF[] pts) {
            DrawResult dr = new DrawResult();
            try {
                if (pen == null) return dr;
                if (pts.Length == 0) return dr;
                PointF[] p = new PointF[pts.Length];
                double MinX = double.MaxValue;
                double MinY = double.MaxValue;
                double MaxX = double.MinValue;
                double MaxY = double.MinValue;
                for (int i = 0; i < pts.Length; i++) {
                    var pt = pts[i];
                    p[i] = new PointF(
                        (float)(pt.X * gData.ZoomX * LW + gData.Rectangle.Left + LX),
                        (float)(pt.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY));
                    MinX = Math.Min(MinX, p[i].X);
                    MinY = Math.Min(MinY, p[i].Y);
                    MaxX = Math.Max(MaxX, p[i].X);
                    MaxY = Math.Max(MaxY, p[i].Y);
                }
                Rect r = new Rect(MinX, MinY, MaxX - MinX, MaxY - MinY);
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(r)) return dr; }
                if (gr != null) {
                    var path = Geometry_Polygon(p);
                    gr.DrawGeometry(null, pen.ToMediaPen(), path);
                    dr.GeoData = path;
                } else {
                    bool isAntiAlias = !Var.isBDEditorAntiAlias;
                    if (isAntiAlias) {
                        Var.RenderTempData(g);
                        g.SmoothingMode = SmoothingMode.HighQuality;
                    }
                    g.DrawPolygon(pen, p);

                    if (isAntiAlias) Var.RenderTempResetData(g);
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        /// <summary>
        /// Same polygon outline as the pen overloads, but the pen is built from Color, Thickness
        /// and the dash Type. GetWPFLineDashStyle supplies it for the WPF context and
        /// GetGDILineDashStyle for GDI. There is no pen null check here because the pen is always
        /// constructed.
        /// </summary>
        public DrawResult DrawPolygon(Color Color, double Thickness, BD_LineDashTypes Type, Point[] pts) {
            DrawResult dr = new DrawResult();
            try {
                if (pts.Length == 0) return dr;
                PointF[] p = new PointF[pts.Length];
                double MinX = double.MaxValue;
                double MinY = double.MaxValue;
                double MaxX = double.MinValue;
                double MaxY = double.MinValue;
                for (int i = 0; i < pts.Length; i++) {
                    Point pt = pts[i];
                    p[i] = new PointF(
                        (float)(pt.X * gData.ZoomX * LW + gData.Rectangle.Left + LX),
                        (float)(pt.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY));
                    MinX = Math.Min(MinX, p[i].X);
                    MinY = Math.Min(MinY, p[i].Y);
                    MaxX = Math.Max(MaxX, p[i].X);
                    MaxY = Math.Max(MaxY, p[i].Y);
                }
                Rect r = new Rect(MinX, MinY, MaxX - MinX, MaxY - MinY);
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(r)) return dr; }
                if (gr != null) {
                    var path = Geometry_Polygon(p);
                    gr.DrawGeometry(null, GetWPFLineDashStyle(Color, Thickness, Type), path);
                    dr.GeoData = path;
                } else {
                    bool isAntiAlias = !Var.isBDEditorAntiAlias;
                    if (isAntiAlias) {
                        Var.RenderTempData(g);
                        g.SmoothingMode = SmoothingMode.HighQuality;
                    }
                    g.DrawPolygon(GetGDILineDashStyle(Color, Thickness, Type), p);

                    if (isAntiAlias) Var.RenderTempResetData(g);
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;


        }

        /// <summary>
        /// Fills the polygon with a solid Color. With isDirect true the points are taken as screen
        /// coordinates and copied unchanged; otherwise they go through the same zoom-and-offset
        /// mapping as DrawPolygon. The bounding box is computed in both cases for culling.
        /// </summary>
        public DrawResult FillPolygon(Color Color, PointF[] pts, bool isDirect = false) {
            DrawResult dr = new DrawResult();
            try {
                if (pts.Length == 0) return dr;
                PointF[] p = new PointF[pts.Length];
                double MinX = double.MaxValue;
                double MinY = double.MaxValue;
                double MaxX = double.MinValue;
                double MaxY = double.MinValue;
                for (int i = 0; i < pts.Length; i++) {
                    var pt = pts[i];
                    // isDirect does not change inside the loop, so all points take the same
                    // branch.
                    if (isDirect) {
                        p[i] = pt;
                    } else {
                        p[i] = new PointF(
                            (float)(pt.X * gData.ZoomX * LW + gData.Rectangle.Left + LX),
                            (float)(pt.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY));
                    }
                    MinX = Math.Min(MinX, p[i].X);
                    MinY = Math.Min(MinY, p[i].Y);
                    MaxX = Math.Max(MaxX, p[i].X);
                    MaxY = Math.Max(MaxY, p[i].Y);
                }
                Rect r = new Rect(MinX, MinY, MaxX - MinX, MaxY - MinY);
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(r)) return dr; }
                if (gr != null) {
                    var path = Geometry_Polygon(p);
                    // Fill only: a brush is passed and the pen is null, so no outline is drawn
                    // around the polygon.
                    gr.DrawGeometry(Color.ToSolidColorBrush(0), null, path);
                    dr.GeoData = path;
                } else {
                    // This GDI fill is not bracketed by RenderTempData, so it uses whatever
                    // SmoothingMode g already has.
                    g.FillPolygon(new System.Drawing.SolidBrush(Color), p);
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;


        }

        /// <summary>
        /// Point[] counterpart of the Color fill. In direct mode each double coordinate is narrowed
        /// to float.
        /// </summary>
        public DrawResult FillPolygon(Color Color, Point[] pts, bool isDirect = false) {
            DrawResult dr = new DrawResult();
            try {
                if (pts.Length == 0) return dr;
                PointF[] p = new PointF[pts.Length];
                double MinX = double.MaxValue;
                double MinY = double.MaxValue;
                double MaxX = double.MinValue;
                double MaxY = double.MinValue;
                for (int i = 0; i < pts.Length; i++) {
                    var pt = pts[i];
                    if (isDirect) {
                        p[i] = new PointF((float)pt.X, (float)pt.Y);
                    } else {
                        p[i] = new PointF(
                            (float)(pt.X * gData.ZoomX * LW + gData.Rectangle.Left + LX),
                            (float)(pt.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY));
                    }
                    MinX = Math.Min(MinX, p[i].X);
                    MinY = Math.Min(MinY, p[i].Y);
                    MaxX = Math.Max(MaxX, p[i].X);
                    MaxY = Math.Max(MaxY, p[i].Y);
                }
                Rect r = new Rect(MinX, MinY, MaxX - MinX, MaxY - MinY);
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(r)) return dr; }
                if (gr != null) {
                    var path = Geometry_Polygon(p);
                    gr.DrawGeometry(Color.ToSolidColorBrush(0), null, path);
                    dr.GeoData = path;
                } else {
                    g.FillPolygon(new System.Drawing.SolidBrush(Color), p);
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;


        }

        /// <summary>
        /// Fills the polygon with a GDI brush. On WPF the brush is translated with TransWPFBrush.
        /// On GDI a null brush draws nothing, a TextureBrush goes through CoreFILLImage with the
        /// polygon outline, and any other brush is translated by TransGDIBrush for the polygon's
        /// bounding box, used once and passed to BrushDispose.
        /// </summary>
        public DrawResult FillPolygon(Brush brush, Point[] pts, bool isDirect = false) {
            DrawResult dr = new DrawResult();
            try {
                if (pts.Length == 0) return dr;
                PointF[] p = new PointF[pts.Length];
                double MinX = double.MaxValue;
                double MinY = double.MaxValue;
                double MaxX = double.MinValue;
                double MaxY = double.MinValue;
                for (int i = 0; i < pts.Length; i++) {
                    var pt = pts[i];
                    if (isDirect) {
                        p[i] = new PointF((float)pt.X, (float)pt.Y);
                    } else {
                        p[i] = new PointF(
                            (float)(pt.X * gData.ZoomX * LW + gData.Rectangle.Left + LX),
                            (float)(pt.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY));
                    }
                    MinX = Math.Min(MinX, p[i].X);
                    MinY = Math.Min(MinY, p[i].Y);
                    MaxX = Math.Max(MaxX, p[i].X);
                    MaxY = Math.Max(MaxY, p[i].Y);
                }
                Rect r = new Rect(MinX, MinY, MaxX - MinX, MaxY - MinY);
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(r)) return dr; }
                if (gr != null) {
                    var path = Geometry_Polygon(p);
                    gr.DrawGeometry(TransWPFBrush(brush), null, path);
                    dr.GeoData = path;
                } else {
                    if (brush != null) {
                        // The type test is exact, so only a brush whose runtime type is
                        // TextureBrush takes the image path.
                        if (brush.GetType() == typeof(TextureBrush)) {
                            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                            path.AddPolygon(p);
                            // The image fill is given the bounding box r together with the polygon
                            // as a GraphicsPath and FILLImageType.Custom, so it receives both the
                            // box and the exact outline.
                            CoreFILLImage((TextureBrush)brush, r, FILLImageType.Custom, path);
                        } else {
                            RectangleF rff = r.ToRectangleF();
                            // The bounding box is passed by ref as a RectangleF, so TransGDIBrush
                            // is allowed to change it.
                            Brush brs = TransGDIBrush(brush,ref rff);
                            g.FillPolygon(brs, p);
                            // BrushDispose is applied to the brush that TransGDIBrush returned,
                            // right after its single use.
                            BrushDispose(brs);
                        }
                    }
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        /// <summary>
        /// PointF[] counterpart of the brush fill. In direct mode the points are copied as they
        /// are.
        /// </summary>
        public DrawResult FillPolygon(Brush brush, PointF[] pts, bool isDirect = false) {
            DrawResult dr = new DrawResult();
            try {
                if (pts.Length == 0) return dr;
                PointF[] p = new PointF[pts.Length];
                double MinX = double.MaxValue;
                double MinY = double.MaxValue;
                double MaxX = double.MinValue;
                double MaxY = double.MinValue;
                for (int i = 0; i < pts.Length; i++) {
                    var pt = pts[i];
                    if (isDirect) {
                        p[i] = pt;
                    } else {
                        p[i] = new PointF(
                            (float)(pt.X * gData.ZoomX * LW + gData.Rectangle.Left + LX),
                            (float)(pt.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY));
                    }
                    MinX = Math.Min(MinX, p[i].X);
                    MinY = Math.Min(MinY, p[i].Y);
                    MaxX = Math.Max(MaxX, p[i].X);
                    MaxY = Math.Max(MaxY, p[i].Y);
                }
                Rect r = new Rect(MinX, MinY, MaxX - MinX, MaxY - MinY);
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(r)) return dr; }
                if (gr != null) {
                    var path = Geometry_Polygon(p);
                    gr.DrawGeometry(TransWPFBrush(brush), null, path);
                    dr.GeoData = path;
                } else {
                    if (brush != null) {
                        if (brush.GetType() == typeof(TextureBrush)) {
                            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                            path.AddPolygon(p);
                            CoreFILLImage((TextureBrush)brush, r, FILLImageType.Custom, path);
                        } else {
                            RectangleF rff = r.ToRectangleF();
                            Brush brs = TransGDIBrush(brush, ref rff);
                            g.FillPolygon(brs, p);
                            BrushDispose(brs);
                        }
                    }
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        /// <summary>
        /// The four Direct overloads forward to the matching FillPolygon with isDirect set, for
        /// points already in screen coordinates.
        /// </summary>
        public DrawResult FillPolygonDirect(Color Color, PointF[] pts) { return FillPolygon(Color, pts, true); }

        public DrawResult FillPolygonDirect(Color Color, Point[] pts) { return FillPolygon(Color, pts, true); }

        public DrawResult FillPolygonDirect(Brush brush, Point[] pts) { return FillPolygon(brush, pts, true); }

        public DrawResult FillPolygonDirect(Brush brush, PointF[] pts) { return FillPolygon(brush, pts, true); }


        /// <summary>
        /// Outlines a chord of the ellipse inscribed in rect between startAngle and endAngle,
        /// always built counterclockwise. The rectangle is mapped with AddPointAndZoomSize using
        /// only the view offset and zoom, without the LW/LH/LX/LY terms the polygon paths add.
        /// </summary>
        public DrawResult DrawChord(Color Color, double Thickness, BD_LineDashTypes Type, Rect rect, float startAngle, float endAngle) {
            DrawResult dr = new DrawResult();
            try {
                Rect Re = AddPointAndZoomSize(rect, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(Re)) return dr; }
                if (gr != null) {
                    var path = Geometry_ChordShape(Re, startAngle, endAngle, EllipseDirection.Counterclockwise);
                    gr.DrawGeometry(null, GetWPFLineDashStyle(Color, Thickness, Type), path);
                    dr.GeoData = path;
                } else {
                    bool isAntiAlias = !Var.isBDEditorAntiAlias;
                    if (isAntiAlias) {
                        Var.RenderTempData(g);
                        g.SmoothingMode = SmoothingMode.HighQuality;
                    }

                    // The GDI path builder also receives the dash Type, which the WPF geometry
                    // builder does not.
                    System.Drawing.Drawing2D.GraphicsPath path = GraphicsPat_ChordShape(Re, startAngle, endAngle, Type, EllipseDirection.Counterclockwise);
                    var gpen = GetGDILineDashStyle(Color, Thickness, Type);
                    gpen.LineJoin = LineJoin.MiterClipped; //점선이 겹칠경우 뾰죡하게 표현
                    g.DrawPath(gpen, path);
                    if (isAntiAlias) Var.RenderTempResetData(g);
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        /// <summary>
        /// Fills a chord with a GDI brush. The WPF branch clips to the chord geometry and fills the
        /// whole mapped rectangle, so the brush is laid out over the rectangle and only the chord
        /// area shows. The GDI branch mirrors FillPolygon: a null brush draws nothing, a
        /// TextureBrush goes through CoreFILLImage with the chord path, and other brushes are
        /// translated for the mapped rectangle.
        /// </summary>
        public DrawResult FillChord(Brush brush, Rect rect, float startAngle, float endAngle) {
            DrawResult dr = new DrawResult();
            try {
                Rect Re = AddPointAndZoomSize(rect, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(Re)) return dr; }
                if (gr != null) {
                    var path = Geometry_ChordShape(Re, startAngle, endAngle, EllipseDirection.Counterclockwise);
                    // PushClip must be matched by the Pop below. Without the Pop, the chord clip
                    // would stay on the drawing context and cut off everything drawn afterwards.
                    gr.PushClip(path);
                    gr.DrawRectangle(TransWPFBrush(brush), null, Re);
                    gr.Pop();
                    dr.GeoData = path;
                } else {
                    RectangleF reff = Re.ToRectangleF();

                    // The chord path used for filling is built with the Solid dash type because no
                    // stroke is involved.
                    System.Drawing.Drawing2D.GraphicsPath path = GraphicsPat_ChordShape(Re, startAngle, endAngle, BD_LineDashTypes.Solid, EllipseDirection.Counterclockwise);
                    if (brush != null) {
                        if (brush.GetType() == typeof(TextureBrush)) {
                            CoreFILLImage((TextureBrush)brush, Re, FILLImageType.Custom, path);
                        } else {
                           Brush brs = TransGDIBrush(brush, ref reff);
                            g.FillPath(brs,path);
                            BrushDispose(brs);
                        }
                    }
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        /// <summary>
        /// Strokes an elliptical arc within rect from startAngle over sweepAngle, always built
        /// counterclockwise, with a pen built from Color, Thickness and the dash Type. The arc
        /// overloads take a sweep where the chord and fan methods take an end angle.
        /// </summary>
        public DrawResult DrawArc(Color Color, double Thickness, BD_LineDashTypes Type, Rect rect, float startAngle, float sweepAngle) {
            DrawResult dr = new DrawResult();
            try {
                Rect Re = AddPointAndZoomSize(rect, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(Re)) return dr; }
                if (gr != null) {
                    var path = Geometry_ArcShape(Re, startAngle, sweepAngle, EllipseDirection.Counterclockwise);
                    gr.DrawGeometry(null, GetWPFLineDashStyle(Color, Thickness, Type), path);
                    dr.GeoData = path;
                } else {
                    // The GDI path is built before the smoothing mode changes, so only the stroke
                    // itself falls inside the RenderTempData bracket.
                    System.Drawing.Drawing2D.GraphicsPath path = GraphicsPat_ArcShape(Re, startAngle, sweepAngle, EllipseDirection.Counterclockwise);
                    bool isAntiAlias = !Var.isBDEditorAntiAlias;
                    if (isAntiAlias) {
                        Var.RenderTempData(g);
                        g.SmoothingMode = SmoothingMode.HighQuality;
                    }
                    
                  g.DrawPath(GetGDILineDashStyle(Color, Thickness, Type), path);
                    if (isAntiAlias) Var.RenderTempResetData(g);
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        /// <summary>
        /// Arc on a circle of the given diameter centered on (X, Y). Unlike DrawEllipseDirect, the
        /// box is mapped with the zoom and view offset, and a zero diameter is not replaced. A
        /// negative one makes the Rect constructor throw, which the catch reports.
        /// </summary>
        public DrawResult DrawArc(System.Drawing.Pen pen, double X, double Y, double diameter, float startAngle, float sweepAngle) {
            DrawResult dr = new DrawResult();
            if (pen == null) return dr;

            try {
                // Example: X = 30, Y = 40 and diameter 20 give a 20 x 20 box at (20, 30) before
                // the zoom and offset are applied.
                double radius = diameter / 2;
                Rect rect = new Rect(X - radius, Y - radius, diameter, diameter);
                Rect Re = AddPointAndZoomSize(rect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(Re)) return dr; }
                if (gr != null) {
                    var path = Geometry_ArcShape(Re, startAngle, sweepAngle, EllipseDirection.Counterclockwise);
                    gr.DrawGeometry(null, pen.ToMediaPen(), path);
                    dr.GeoData = path;
                } else {
 
                    System.Drawing.Drawing2D.GraphicsPath path = GraphicsPat_ArcShape(Re, startAngle, sweepAngle, EllipseDirection.Counterclockwise);
                    bool isAntiAlias = !Var.isBDEditorAntiAlias;
                    if (isAntiAlias) {
                        Var.RenderTempData(g);
                        g.SmoothingMode = SmoothingMode.HighQuality;
                    }
                    g.DrawPath(pen, path);
                    if (isAntiAlias) Var.RenderTempResetData(g);
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        /// <summary>
        /// Arc within an explicit rectangle with a caller-supplied GDI pen, mapped with the view
        /// offset and zoom. The separate x/y/width/height overloads below forward here.
        /// </summary>
        public DrawResult DrawArc(System.Drawing.Pen pen, Rect rect, float startAngle, float sweepAngle) {
            DrawResult dr = new DrawResult();
            try {
                Rect Re = AddPointAndZoomSize( rect, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(Re)) return dr; }
                if (gr != null) {
                    var path = Geometry_ArcShape(Re, startAngle, sweepAngle, EllipseDirection.Counterclockwise);
                    gr.DrawGeometry(null, pen.ToMediaPen(), path);
                    dr.GeoData = path;
                } else {
                    System.Drawing.Drawing2D.GraphicsPath path = GraphicsPat_ArcShape(Re, startAngle, sweepAngle, EllipseDirection.Counterclockwise);
                    bool isAntiAlias = !Var.isBDEditorAntiAlias;
                    if (isAntiAlias) {
                        Var.RenderTempData(g);
                        g.SmoothingMode = SmoothingMode.HighQuality;
                    }
                    g.DrawPath(pen, path);
                    if (isAntiAlias) Var.RenderTempResetData(g);
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        
        /// <summary>
        /// Forwards a box given as separate doubles to the Rect overload; the angles are already
        /// float.
        /// </summary>
        public DrawResult DrawArc(System.Drawing.Pen pen, double x, double y, double width, double height, float startAngle, float sweepAngle) {
            return DrawArc(
                pen,
            new Rect(x, y, width, height),
            (float)startAngle, (float)sweepAngle);
        }

        /// <summary>
        /// Integer form of the same call. The ints widen to double for the Rect and convert to
        /// float for the angles.
        /// </summary>
        public DrawResult DrawArc(System.Drawing.Pen pen, int x, int y, int width, int height, int startAngle, int sweepAngle) {
            return DrawArc(
            pen,
            new Rect(x, y, width, height),
            (float)startAngle, (float)sweepAngle);
        }

        /// <summary>
        /// Works like the center-and-diameter arc, except that m_X and m_Y go through MX/MY and
        /// then Trans_MathToSourceX/Y before the box is built around them. The diameter is used
        /// unconverted.
        /// </summary>
        public DrawResult DrawArcMATH(System.Drawing.Pen pen, double m_X, double m_Y, double diameter, float startAngle, float sweepAngle) {
            DrawResult dr = new DrawResult();
            if (pen == null) return dr;
            try {
                double x = Trans_MathToSourceX(MX( m_X ));
                double y = Trans_MathToSourceY(MY( m_Y ));
                double radius = diameter / 2;
                Rect rect = new Rect(x - radius, y - radius, diameter, diameter);
                Rect Re = AddPointAndZoomSize(rect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(Re)) return dr; }
                if (gr != null) {
                    var path = Geometry_ArcShape(Re, startAngle, sweepAngle, EllipseDirection.Counterclockwise);
                    gr.DrawGeometry(null, pen.ToMediaPen(), path);
                    dr.GeoData = path;
                } else {
                    System.Drawing.Drawing2D.GraphicsPath path = GraphicsPat_ArcShape(Re, startAngle, sweepAngle, EllipseDirection.Counterclockwise);
                    bool isAntiAlias = !Var.isBDEditorAntiAlias;
                    if (isAntiAlias) {
                        Var.RenderTempData(g);
                        g.SmoothingMode = SmoothingMode.HighQuality;
                    }
                    g.DrawPath(pen, path);
                    if (isAntiAlias) Var.RenderTempResetData(g);
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        /// <summary>
        /// Outlines a fan shape of the ellipse in rect between startAngle and endAngle, built
        /// counterclockwise, with a pen built from Color, Thickness and the dash Type. As with the
        /// other stroke methods, GeoData is set only on the WPF branch.
        /// </summary>
        public DrawResult DrawFan(Color Color, double Thickness, BD_LineDashTypes Type, Rect rect, float startAngle, float endAngle) {
            DrawResult dr = new DrawResult();
            try {
                Rect Re = AddPointAndZoomSize(rect, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine) { if (!isVisibleScreenRect(Re)) return dr; }
                if (gr != null) {
                    var path = Geometry_FanShape(Re, startAngle, endAngle, EllipseDirection.Counterclockwise, 0);
                    gr.DrawGeometry(null, GetWPFLineDashStyle(Color, Thickness, Type), path);
                    dr.GeoData = path;
                } else {
                    System.Drawing.Drawing2D.GraphicsPath path = GraphicsPath_FanShape(Re, startAngle, endAngle, EllipseDirection.Counterclockwise);
                    bool isAntiAlias = !Var.isBDEditorAntiAlias;
                    if (isAntiAlias) {
                        Var.RenderTempData(g);
                        g.SmoothingMode = SmoothingMode.HighQuality;
                    }
                    g.DrawPath(GetGDILineDashStyle(Color, Thickness, Type), path);
                    if (isAntiAlias) Var.RenderTempResetData(g);
                }
            } catch (Exception ex) {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }
    }
}
