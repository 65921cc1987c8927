/*
 * Draws, fills and outlines rectangles, rounded rectangles and ellipses for ItemPaintArgs, turning
 * source coordinates into screen coordinates first. Most methods pass the input through
 * AddPointAndZoomSize with the gData.Rectangle origin and the gData zoom factors. They skip
 * drawing when CheckVisibleScreenLine is set and isVisibleScreenRect rejects the result. Then they
 * take one of two routes: when gr is non-null they hand WPF geometry, brushes and pens to gr,
 * otherwise they build GDI+ shapes and pens and hand them to g. Rounded shapes share CoreRoundRect
 * and GetCapsule, and texture brushes go to CoreFILLImage. Errors inside the try blocks are
 * reported through Exception with the method name and swallowed, so callers get whatever result
 * had been built by then.
 */
using sydetro;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Windows;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace sydetro.Type
{
    public partial class ItemPaintArgs : System.EventArgs
    {
        /// <summary>
        /// Takes the rectangle as separate position and size values and forwards it to the Rect
        /// overload; a null brush returns an empty Rect without drawing. The System.Windows.Rect
        /// constructor throws ArgumentException for a negative width or height, and nothing here
        /// catches it.
        /// </summary>
        public Rect FillRectangleMATH(System.Drawing.Brush brush, double x, double y, double width, double height)
        {
            if (brush == null)
                return new Rect();
            else
                return FillRectangleMATH(brush, new System.Windows.Rect(x, y, width, height));
        }
        /// <summary>
        /// Forwards to the three-argument FillRectangle with true as the last argument; both the
        /// drawing and the returned Rect come entirely from that overload.
        /// </summary>
        public Rect FillRectangleDirect(System.Drawing.Brush brush, Rect rect)
        {
            return this.FillRectangle(brush, rect, true);
        }

        /// <summary>
        /// 인자받은 Rect안에 Patern을 채운다.
        /// </summary>
        public DrawResult FillRoundRectangle(System.Drawing.Brush brush, Rect rect, double EdgeRound)
        {
            // The result starts empty and gets its GeoData only after a successful draw, so a null
            // brush, an off-screen rectangle or a caught exception all return a DrawResult without
            // geometry.
            DrawResult FRR = new DrawResult();
            if (brush == null) return FRR;
            try
            {
                // rect is in source coordinates; from here on everything, including the returned
                // geometry, is in screen coordinates after the gData origin and zoom have been
                // applied.
                Rect Rect = AddPointAndZoomSize(rect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY); // 스크린좌표
                // Visibility is tested on the screen rectangle, so a shape outside the visible
                // area returns before any geometry or path is created.
                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return FRR;
                }
                System.Windows.Media.RectangleGeometry newRectGeometry = new System.Windows.Media.RectangleGeometry(Rect);

                //round처리(32이상에는 기본값으로 처리함)-모니터의 크기에 따라 달라져 화면이 크면 사각형처럼 보이는 현상이 발생되어 1/100을 함
                double minValue = Math.Min(newRectGeometry.Rect.Width / 2, newRectGeometry.Rect.Height / 2);
                // EdgeRound works as a percentage of half the shorter screen side. Example: a 200
                // by 80 screen rectangle gives minValue 40. EdgeRound 50 then gives Round 40 / 100
                // * 50 = 20. EdgeRound 100 gives 40, which CoreRoundRect turns into a full capsule
                // because it reaches half the shorter side. EdgeRound 0 gives a plain rectangle.
                double Round = Math.Abs(minValue) / 100 * (float)EdgeRound;
                newRectGeometry.RadiusX = newRectGeometry.RadiusY = Round;

                // With gr set, the rounded RectangleGeometry itself is filled through a brush from
                // TransWPFBrush with no outline pen, and no GraphicsPath is built.
                if (gr != null)
                {
                    gr.DrawGeometry(TransWPFBrush(brush), null, newRectGeometry);
                }
                else
                {
                    #region GraphicsPath gps
                    System.Drawing.RectangleF rectf = Rect.ToRectangleF();
                    // The GDI+ path is built from the same screen rectangle and the same Round,
                    // narrowed to float, so both routes produce the same corner shape.
                    System.Drawing.Drawing2D.GraphicsPath CapsulePath = CoreRoundRect(rectf, (float)Round);
                    #endregion
                    // Only an object whose exact type is TextureBrush takes this route.
                    // CoreFILLImage receives the rounded path with FILLImageType.Custom, and the
                    // brush is not run through TransGDIBrush or BrushDispose here.
                    if (brush.GetType() == typeof(System.Drawing.TextureBrush))
                    {
                        CoreFILLImage((System.Drawing.TextureBrush)brush, Rect, FILLImageType.Custom, (System.Drawing.Drawing2D.GraphicsPath)CapsulePath);
                    }
                    else
                    {
                        var bs = TransGDIBrush(brush, ref rectf); //패턴이 좌표 0,0 을 기준으로 해서 보는 좌표에서 벋어나면 비정상적으로 보임.

                        // CapsulePath was built from rectf before TransGDIBrush received rectf by
                        // ref, so any change it makes to rectf does not move the filled shape.
                        // BrushDispose is called on the converted brush right after the fill.
                        g.FillPath(bs, CapsulePath);
                        BrushDispose(bs);
                    }
                }
                // GeoData is set after the if/else, so it is filled in on both routes with the
                // screen-space RectangleGeometry whose RadiusX and RadiusY equal Round.
                FRR.GeoData = newRectGeometry;

            }
            catch (Exception ex)
            {
                // The exception is reported and swallowed; FRR is then returned, carrying GeoData
                // only if the failure came after that assignment.
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex); ;
            }
            return FRR;
        }

        /// <summary>
        /// Outlines the same rounded shape that FillRoundRectangle fills, using a dashed pen built
        /// from Color, Thickness and Type. There is no null check, as the pen is built here from
        /// value arguments rather than passed in.
        /// </summary>
        public DrawResult DrawRoundRectangle(System.Drawing.Color Color, double Thickness, BD_LineDashTypes Type, Rect rect, double EdgeRound)
        {
            DrawResult FRR = new DrawResult();
            try
            {
                // Same source-to-screen step and the same EdgeRound percentage as
                // FillRoundRectangle, so a fill and an outline given equal arguments line up.
                Rect rectTemp = AddPointAndZoomSize(rect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(rectTemp)) return FRR;
                }
                System.Windows.Media.RectangleGeometry newRectGeometry = new System.Windows.Media.RectangleGeometry(rectTemp);

                //round처리(32이상에는 기본값으로 처리함)-모니터의 크기에 따라 달라져 화면이 크면 사각형처럼 보이는 현상이 발생되어 1/100을 함 
                double minValue = Math.Min(newRectGeometry.Rect.Width / 2, newRectGeometry.Rect.Height / 2);
                double Round = Math.Abs(minValue) / 100 * (float)EdgeRound;
                newRectGeometry.RadiusX = newRectGeometry.RadiusY = Round;

                if (gr != null)//this.wPixesl wpf이미지에 드로잉
                {
                    // Only a pen is given, so the inside of the rounded geometry is left
                    // unpainted.
                    gr.DrawGeometry(null, GetWPFLineDashStyle(Color, Thickness, Type), newRectGeometry);
                }
                else
                {
                    #region GraphicsPath gps
                    System.Drawing.RectangleF rectf = rectTemp.ToRectangleF();
                    System.Drawing.Drawing2D.GraphicsPath CapsulePath = CoreRoundRect(rectf, (float)Round);
                    #endregion
                    //라인선굵기가 굵게 보일경우 그리기 형식을 조정한다 회전일 경우 더욱 선명히 보임
                    var before_AntiAlias = Var.isBDEditorAntiAlias;
                    // Smoothing is raised to HighQuality only when Var.isBDEditorAntiAlias is
                    // false, unlike plain rectangles, which drop to Default. The flag is read once
                    // into before_AntiAlias, so the reset after DrawPath is decided by the same
                    // value as the setup.
                    if (before_AntiAlias == false)
                    {
                        Var.RenderTempData(g);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    }
                    g.DrawPath(GetGDILineDashStyle(Color, Thickness, Type), CapsulePath);
                    if (before_AntiAlias == false) Var.RenderTempResetData(g);
                }
                // As in the fill, GeoData is the screen-space RectangleGeometry with radii equal
                // to Round, whichever route drew it.
                FRR.GeoData = newRectGeometry;
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return FRR;
        }

        /// <summary>
        /// 라운드 도형을 만든다.
        /// </summary>
        /// <param name="baseRect"> 베이스가되는 사각의 크기값이다. 원형 지정시 이 폭에 가운데에 맞는다. </param>
        /// <param name="radius">라운드되는 모서리의 각도 값이다.</param>
        private System.Drawing.Drawing2D.GraphicsPath CoreRoundRect(System.Drawing.RectangleF baseRect, float radius)
        {
            // The path is created before the try, so if building it throws, the caller still
            // receives this path object holding whatever figures were added before the failure.
            System.Drawing.Drawing2D.GraphicsPath RoundPath = new System.Drawing.Drawing2D.GraphicsPath();
            try
            {
                //라운드진 사각형을 만든다.
                if (radius <= 0)
                {
                    // A zero or negative radius, as produced by EdgeRound 0, yields a plain closed
                    // rectangle.
                    RoundPath.AddRectangle(baseRect);
                    RoundPath.CloseFigure();
                    return RoundPath;
                }
                else if (radius >= ((Math.Min(baseRect.Width, baseRect.Height) / 2))) // 원형을 만든다.
                {
                    // A radius reaching half the shorter side cannot hold four separate quarter
                    // arcs, so the shape becomes a capsule or circle. For a 100 by 60 rectangle
                    // this happens from radius 30 upward.
                    GetCapsule(ref RoundPath, baseRect);
                    return RoundPath;
                }
                // Each corner is a quarter arc inside a square whose side is twice the radius,
                // moved clockwise from top-left. Example: base (0, 0, 100, 60) with radius 10
                // gives 20 by 20 arc squares at (0, 0), (80, 0), (80, 40) and (0, 40).
                // GraphicsPath joins consecutive arcs with straight edges.
                float diameter = (float)(radius * 2);
                System.Drawing.RectangleF ArcRect = new System.Drawing.RectangleF(baseRect.X, baseRect.Y, diameter, diameter);
                // GDI+ angles are measured clockwise from the positive x axis. So 180 to 270 is
                // the top-left corner, 270 to 360 top-right, 0 to 90 bottom-right and 90 to 180
                // bottom-left, and the figure runs clockwise on screen.
                RoundPath.AddArc(ArcRect, 180, 90);
                ArcRect.X = baseRect.Right - diameter;
                RoundPath.AddArc(ArcRect, 270, 90);
                ArcRect.Y = baseRect.Bottom - diameter;
                RoundPath.AddArc(ArcRect, 0, 90);
                ArcRect.X = baseRect.Left;
                RoundPath.AddArc(ArcRect, 90, 90);
                RoundPath.CloseFigure();
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            // The figure is closed here unless an exception cut construction short before
            // CloseFigure.
            return RoundPath;
        }

        /// <summary>
        /// Appends a stadium shape to the given pPath and closes the figure. The stadium has half
        /// circles on its two short sides, or is a circle when the sides are equal.
        /// </summary>
        private void GetCapsule(ref System.Drawing.Drawing2D.GraphicsPath pPath, System.Drawing.RectangleF baseRect)
        {
            try
            {
                float arcSize;
                //가로로 타원
                if (baseRect.Width > baseRect.Height)
                {
                    // For a wide rectangle the end caps take the height as diameter. Example: (0,
                    // 0, 100, 40) gives 40 by 40 arc squares at x 0 and x 60. The left half circle
                    // sweeps from 90 to 270 degrees and the right one from 270 onward, joined by
                    // straight top and bottom edges.
                    arcSize = baseRect.Height;
                    System.Drawing.RectangleF ArcRect = new System.Drawing.RectangleF(baseRect.X, baseRect.Y, arcSize, arcSize);
                    pPath.AddArc(ArcRect, 90, 180);
                    ArcRect.X = baseRect.Right - arcSize;
                    pPath.AddArc(ArcRect, 270, 180);
                }
                //세로로 타원
                else if (baseRect.Width < baseRect.Height)
                {
                    // For a tall rectangle the caps take the width as diameter. The top half
                    // circle sweeps 180 to 360, and the bottom one sweeps 0 to 180 in a square
                    // moved to Bottom minus the width.
                    arcSize = baseRect.Width;
                    System.Drawing.RectangleF ArcRect = new System.Drawing.RectangleF(baseRect.X, baseRect.Y, arcSize, arcSize);
                    pPath.AddArc(ArcRect, 180, 180);
                    ArcRect.Y = baseRect.Bottom - arcSize;
                    pPath.AddArc(ArcRect, 0, 180);
                }
                else
                {   // 원 모양
                    // Equal sides, including a zero-sized rectangle, fall through to an ellipse
                    // filling the whole rectangle.
                    pPath.AddEllipse(baseRect);
                }
            }
            catch (Exception ex)
            {
                // On failure an ellipse over the whole rectangle is appended before the error is
                // reported.
                pPath.AddEllipse(baseRect);
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            // CloseFigure runs after both the normal and the fallback route, so the last figure
            // added here is closed.
            pPath.CloseFigure();
        }



        /// <summary>
        /// Centres a square of side DotSize on (x, y) in source coordinates and outlines it through
        /// the Rect overload, which applies the zoom. Example: x 10, y 10 and DotSize 4 give (8, 8,
        /// 4, 4) before zooming.
        /// </summary>
        public void DrawRectableDot(System.Drawing.Pen pen, double x, double y, double DotSize)
        {
            double OrignalR = DotSize / (double)2;
            Rect r = new System.Windows.Rect(x - OrignalR, y - OrignalR, DotSize, DotSize);
            DrawRectangle(pen, r);
        }

        /// <summary>
        /// 인자받은 지점에 사각형을 그린다.
        /// </summary>
        public void DrawRectangle(System.Drawing.Pen pen, double x, double y, double width, double height)
        {
            try
            {
                // A null pen draws nothing; this overload returns void, so the caller gets no
                // screen rectangle back in any case.
                if (pen == null) return;
                // Screen values are computed inline rather than through AddPointAndZoomSize. x is
                // multiplied by gData.ZoomX and LW, then offset by gData.Rectangle.Left and LX,
                // and width gets the same two factors without the offsets. y and height use ZoomY,
                // LH, gData.Rectangle.Top and LY.
                Rect Rect = new System.Windows.Rect(((x * gData.ZoomX * LW) + gData.Rectangle.Left + LX), ((y * gData.ZoomY * LH) + gData.Rectangle.Top + LY), ((width * gData.ZoomX * LW)), (height * gData.ZoomY * LH));
                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return;
                }
                // IsLineWidth starts as the inverse of Var.isBDEditorAntiAlias. It decides whether
                // guidelines are pushed on the gr route and whether smoothing is changed
                // temporarily on the g route.
                bool IsLineWidth = !Var.isBDEditorAntiAlias;
                if (gr != null)
                {
                    //사각형 라인이 애일리어싱 처리되어 흐리게 보일경우 해결책
                    //wpf그릴때는 thickness가 1일때 이미지에대해 라인가이드를 운영하두록처리하면됨.
                    //wpf에서는 인쇄에 대해 애일리어싱이 발생하지 않도록 처리했으나 이건 pdf일경우만해당됨
                    if (IsLineWidth)
                    {
                        // Guidelines sit on all four edges shifted by half the pen width, so WPF
                        // can snap those edges to device pixels. The pushed set is removed by the
                        // Pop under the same IsLineWidth check after the draw.
                        System.Windows.Media.GuidelineSet joo = new System.Windows.Media.GuidelineSet();
                        joo.GuidelinesX.Add(Rect.Left + pen.Width / 2);
                        joo.GuidelinesX.Add(Rect.Right + pen.Width / 2);
                        joo.GuidelinesY.Add(Rect.Top + pen.Width / 2);
                        joo.GuidelinesY.Add(Rect.Bottom + pen.Width / 2);
                        gr.PushGuidelineSet(joo);
                    }
                    gr.DrawRectangle(null, pen.ToMediaPen(), Rect);
                    if (IsLineWidth) gr.Pop();
                }
                else
                {
                    // On the g route a pen of width 1 or less always gets the temporary smoothing
                    // setup, even when anti-aliasing is enabled globally.
                    if (pen.Width <= 1)
                    {
                        IsLineWidth = true;
                    }
                    if (IsLineWidth)
                    {
                        // RenderTempData runs before SmoothingMode is set to Default, and
                        // RenderTempResetData runs after the draw under the same IsLineWidth flag,
                        // so each setup has one matching reset.
                        Var.RenderTempData(g);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                    }
                    g.DrawRectangle(pen, Rect.ToRectangleF());
                    if (IsLineWidth) Var.RenderTempResetData(g);
                }

            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }


        /// <summary>
        /// Converts the WPF pen with ToGDIPen and reuses the GDI+ pen overload, discarding the
        /// screen rectangle it returns.
        /// </summary>
        public void DrawRectangle(System.Windows.Media.Pen pen, Rect rect)
        {
            DrawRectangle(pen.ToGDIPen(), rect);
        }

        /// <summary>
        /// 인자받은 지점에 사각형을 그린다.
        /// </summary>
        public Rect DrawRectangle(System.Drawing.Pen pen, Rect rect)
        {
            // The screen rectangle is computed first, so every exit, including a null pen or an
            // off-screen shape, returns it to the caller.
            Rect Rect = AddPointAndZoomSize(rect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
            try
            {
                if (pen == null) return Rect;
                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return Rect;
                }
                bool IsLineWidth = !Var.isBDEditorAntiAlias;
                if (gr != null)
                {
                    //사각형 라인이 애일리어싱 처리되어 흐리게 보일경우 해결책
                    //wpf그릴때는 thickness가 1일때 이미지에대해 라인가이드를 운영하두록처리하면됨.
                    //wpf에서는 인쇄에 대해 애일리어싱이 발생하지 않도록 처리했으나 이건 pdf일경우만해당됨
                    if (IsLineWidth)
                    {
                        System.Windows.Media.GuidelineSet joo = new System.Windows.Media.GuidelineSet();
                        joo.GuidelinesX.Add(Rect.Left + pen.Width / 2);
                        joo.GuidelinesX.Add(Rect.Right + pen.Width / 2);
                        joo.GuidelinesY.Add(Rect.Top + pen.Width / 2);
                        joo.GuidelinesY.Add(Rect.Bottom + pen.Width / 2);
                        gr.PushGuidelineSet(joo);
                    }
                    // Unlike the Color-based overload, the inside is given
                    // System.Windows.Media.Brushes.Transparent instead of null, so a transparent
                    // fill is drawn along with the outline.
                    gr.DrawRectangle(System.Windows.Media.Brushes.Transparent, pen.ToMediaPen(), Rect);
                    if (IsLineWidth) gr.Pop();
                }
                else
                {
                    if (pen.Width <= 1)
                    {
                        IsLineWidth = true;
                    }
                    if (IsLineWidth)
                    {
                        Var.RenderTempData(g);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                    }
                    g.DrawRectangle(pen, Rect.ToRectangleF());
                    if (IsLineWidth) Var.RenderTempResetData(g);
                }

            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return Rect;
        }

        /// <summary>
        /// Builds its pen from Color, Thickness and dash Type, through GetWPFLineDashStyle on the
        /// gr route and GetGDILineDashStyle on the g route. Otherwise it follows the Pen overload,
        /// with Thickness standing in for the pen width in the guideline offsets and the width-1
        /// check.
        /// </summary>
        public Rect DrawRectangle(Rect rect, System.Drawing.Color Color, double Thickness, BD_LineDashTypes Type)
        {
            Rect Rect = AddPointAndZoomSize(rect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
            try
            {
                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return Rect;
                }
                bool IsLineWidth = !Var.isBDEditorAntiAlias;
                if (gr != null)//this.wPixesl wpf이미지에 드로잉
                {
                    //사각형 라인이 애일리어싱 처리되어 흐리게 보일경우 해결책
                    //wpf그릴때는 thickness가 1일때 이미지에대해 라인가이드를 운영하두록처리하면됨.
                    //wpf에서는 인쇄에 대해 애일리어싱이 발생하지 않도록 처리했으나 이건 pdf일경우만해당됨
                    if (IsLineWidth)
                    {
                        System.Windows.Media.GuidelineSet joo = new System.Windows.Media.GuidelineSet();
                        joo.GuidelinesX.Add(Rect.Left + Thickness / 2);
                        joo.GuidelinesX.Add(Rect.Right + Thickness / 2);
                        joo.GuidelinesY.Add(Rect.Top + Thickness / 2);
                        joo.GuidelinesY.Add(Rect.Bottom + Thickness / 2);
                        gr.PushGuidelineSet(joo);
                    }
                    gr.DrawRectangle(null, GetWPFLineDashStyle(Color, Thickness, Type), Rect);
                    if (IsLineWidth) gr.Pop();
                }
                else
                {
                    if (Thickness <= 1)
                    {
                        IsLineWidth = true;
                    }
                    if (IsLineWidth)
                    {
                        Var.RenderTempData(g);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                    }
                    g.DrawRectangle(
                        GetGDILineDashStyle(Color, Thickness, Type)
                        , Rect.ToRectangleF());
                    if (IsLineWidth) Var.RenderTempResetData(g);
                }

            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return Rect;
        }

        /// <summary>
        /// Places the rectangle with zoom but keeps its size as given. Width and Height are copied
        /// unscaled, so a Width of 50 stays 50 screen units at any gData.ZoomX. X and Y still go
        /// through the same inline formula as DrawRectangle with separate coordinates.
        /// </summary>
        public Rect DrawRectangleNoZoom(Rect rect, System.Drawing.Color Color, double Thickness, BD_LineDashTypes Type)
        {
            Rect Rect = new System.Windows.Rect(((rect.X * gData.ZoomX * LW) + gData.Rectangle.Left + LX), ((rect.Y * gData.ZoomY * LH) + gData.Rectangle.Top + LY), (rect.Width), (rect.Height));
            try
            {
                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return Rect;
                }
                bool IsLineWidth = !Var.isBDEditorAntiAlias;
                if (gr != null)
                {
                    //사각형 라인이 애일리어싱 처리되어 흐리게 보일경우 해결책
                    //wpf그릴때는 thickness가 1일때 이미지에대해 라인가이드를 운영하두록처리하면됨.
                    //wpf에서는 인쇄에 대해 애일리어싱이 발생하지 않도록 처리했으나 이건 pdf일경우만해당됨
                    if (IsLineWidth)
                    {
                        System.Windows.Media.GuidelineSet joo = new System.Windows.Media.GuidelineSet();
                        joo.GuidelinesX.Add(Rect.Left + Thickness / 2);
                        joo.GuidelinesX.Add(Rect.Right + Thickness / 2);
                        joo.GuidelinesY.Add(Rect.Top + Thickness / 2);
                        joo.GuidelinesY.Add(Rect.Bottom + Thickness / 2);
                        gr.PushGuidelineSet(joo);
                    }
                    gr.DrawRectangle(null, GetWPFLineDashStyle(Color, Thickness, Type), Rect);
                    if (IsLineWidth) gr.Pop();
                }
                else
                {
                    if (Thickness <= 1)
                    {
                        IsLineWidth = true;
                    }
                    if (IsLineWidth)
                    {
                        Var.RenderTempData(g);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                    }
                    g.DrawRectangle(
                        GetGDILineDashStyle(Color, Thickness, Type)
                        , Rect.ToRectangleF());
                    if (IsLineWidth) Var.RenderTempResetData(g);
                }

            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return Rect;
        }

        /// <summary>
        /// Pen-based twin of the Color-based DrawRectangleNoZoom. It keeps the same unscaled size,
        /// returns the screen rectangle without drawing for a null pen, and gives the inside a
        /// Transparent brush on the gr route.
        /// </summary>
        public Rect DrawRectangleNoZoom(System.Drawing.Pen pen, Rect rect)
        {
            Rect Rect = new System.Windows.Rect(((rect.X * gData.ZoomX * LW) + gData.Rectangle.Left + LX), ((rect.Y * gData.ZoomY * LH) + gData.Rectangle.Top + LY), (rect.Width), (rect.Height));
            try
            {
                if (pen == null)
                {
                    return Rect;
                }
                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return Rect;
                }
                bool IsLineWidth = !Var.isBDEditorAntiAlias;
                if (gr != null)
                {
                    //사각형 라인이 애일리어싱 처리되어 흐리게 보일경우 해결책
                    //wpf그릴때는 thickness가 1일때 이미지에대해 라인가이드를 운영하두록처리하면됨.
                    //wpf에서는 인쇄에 대해 애일리어싱이 발생하지 않도록 처리했으나 이건 pdf일경우만해당됨
                    if (IsLineWidth)
                    {
                        System.Windows.Media.GuidelineSet joo = new System.Windows.Media.GuidelineSet();
                        joo.GuidelinesX.Add(Rect.Left + pen.Width / 2);
                        joo.GuidelinesX.Add(Rect.Right + pen.Width / 2);
                        joo.GuidelinesY.Add(Rect.Top + pen.Width / 2);
                        joo.GuidelinesY.Add(Rect.Bottom + pen.Width / 2);
                        gr.PushGuidelineSet(joo);
                    }
                    gr.DrawRectangle(System.Windows.Media.Brushes.Transparent, pen.ToMediaPen(), Rect);
                    if (IsLineWidth) gr.Pop();
                }
                else
                {
                    if (pen.Width <= 1)
                    {
                        IsLineWidth = true;
                    }
                    if (IsLineWidth)
                    {
                        Var.RenderTempData(g);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                    }
                    g.DrawRectangle(pen, Rect.ToRectangleF());
                    if (IsLineWidth) Var.RenderTempResetData(g);
                }

            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return Rect;
        }
        /////////////////////////////// Ellipse ///////////////////////////////

        //주의! 홀수로 넘길 경우, img의 정가운데서 약간 비껴나갑니다.
        //예)diameter를 10으로 넘기면 img정가운데를 기준으로 10x10점을 가운데 정렬하지만 9로 넘기면 
        //좌측 상단으로 비껴나갑니다.

        /// <summary>
        /// 인자받은 Rect안에 타원을 채운다.
        /// </summary>
        public DrawResult FillEllipse(System.Drawing.Color color, Rect rect)
        {
            // Wraps the colour in a new SolidBrush and delegates, so the fill takes the same
            // TransGDIBrush route as any non-texture brush.
            return FillEllipse(new SolidBrush(color), rect);
        }
        /// <summary>
        /// 인자받은 Rect안에 Patern을 채운다.
        /// </summary>
        public DrawResult FillEllipse(System.Drawing.Brush brush, Rect rect)
        {
            // Fills an ellipse inscribed in rect after the usual source-to-screen step. GeoData is
            // set only on the gr route, so callers drawing through g get a DrawResult without
            // geometry.
            DrawResult dr = new DrawResult();
            if (brush == null) return dr;
            try
            {
                Rect Rect = AddPointAndZoomSize(rect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY); // 스크린좌표

                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return dr;
                }
                if (gr != null)
                {
                    // The WPF geometry is described by centre and radii taken from the screen
                    // rectangle. Example: (10, 20, 40, 30) gives centre (30, 35), rx 20 and ry 15.
                    System.Windows.Point pt = new System.Windows.Point(Rect.Left + (Rect.Width / 2), Rect.Top + (Rect.Height / 2));
                    double rx = Rect.Width / 2;
                    double ry = Rect.Height / 2;

                    var NewEllipseGeometry = Geometry_Ellipse(pt, rx, ry);
                    gr.DrawGeometry(TransWPFBrush(brush), null, NewEllipseGeometry);
                    dr.GeoData = NewEllipseGeometry;
                }
                else
                {
                    System.Drawing.RectangleF rectf = Rect.ToRectangleF();
                    if (brush != null)
                    {
                        // A TextureBrush goes to CoreFILLImage with FILLImageType.Ellipse. Every
                        // other brush is converted by TransGDIBrush, filled into rectf and handed
                        // to BrushDispose.
                        if (brush.GetType() == typeof(System.Drawing.TextureBrush))
                        {
                            CoreFILLImage((System.Drawing.TextureBrush)brush, Rect, FILLImageType.Ellipse);
                        }
                        else
                        {
                            // rectf is passed by ref and FillEllipse uses it afterwards, so any
                            // change TransGDIBrush makes to it moves or resizes the filled
                            // ellipse.
                            var bs = TransGDIBrush(brush, ref rectf);
                            g.FillEllipse(bs, rectf);
                            BrushDispose(bs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        /// <summary>
        /// 인자받은 Rect안에 타원을 채운다.
        /// </summary>
        public DrawResult FillEllipseMATH(System.Drawing.Brush brush, Rect rect)
        {
            DrawResult dr = new DrawResult();
            if (brush == null) return dr;
            try
            {
                // The offset given to AddPointAndZoomSize is not the raw gData.Rectangle.X and Y.
                // X goes through MX and then Trans_MathToSourceX, and Y through MY and then
                // Trans_MathToSourceY, while rect itself is used as given. The rest matches
                // FillEllipse with a Brush and a Rect.
                Rect Rect = AddPointAndZoomSize(rect, Trans_MathToSourceX(MX(gData.Rectangle.X)), Trans_MathToSourceY(MY(gData.Rectangle.Y)), gData.ZoomX, gData.ZoomY); // 스크린좌표

                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return dr;
                }
                if (gr != null)
                {
                    System.Windows.Point pt = new System.Windows.Point(Rect.Left + (Rect.Width / 2), Rect.Top + (Rect.Height / 2));
                    double rx = Rect.Width / 2;
                    double ry = Rect.Height / 2;

                    var NewEllipseGeometry = Geometry_Ellipse(pt, rx, ry);
                    gr.DrawGeometry(TransWPFBrush(brush), null, NewEllipseGeometry);
                    dr.GeoData = NewEllipseGeometry;
                }
                else
                {
                    System.Drawing.RectangleF rectf = Rect.ToRectangleF();
                    if (brush != null)
                    {
                        if (brush.GetType() == typeof(System.Drawing.TextureBrush))
                        {
                            CoreFILLImage((System.Drawing.TextureBrush)brush, Rect, FILLImageType.Ellipse);
                        }
                        else
                        {
                            var bs = TransGDIBrush(brush, ref rectf);
                            g.FillEllipse(bs, rectf);
                            BrushDispose(bs);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        /// <summary>
        /// 인자받은 수치에 원을 채운다.
        /// </summary>
        public DrawResult FillEllipseMATH(System.Drawing.Brush brush, double m_X, double m_Y, double diameter)
        {
            DrawResult dr = new DrawResult();
            if (brush == null) return dr;
            try
            {
                // The centre goes through MX then Trans_MathToSourceX, and MY then
                // Trans_MathToSourceY, before the circle is built around it, while the diameter is
                // used unconverted.
                double x1 = Trans_MathToSourceX(MX(m_X));
                double y1 = Trans_MathToSourceY(MY(m_Y));
                // A zero or negative diameter becomes 5, so a circle is always drawn. Example: a
                // converted centre of (20, 30) with diameter 0 gives the source rect (17.5, 27.5,
                // 5, 5).
                if (diameter <= 0) diameter = 5;

                double OrignalR = diameter / (double)2;
                Rect r = new Rect(x1 - OrignalR, y1 - OrignalR, diameter, diameter);
                Rect Rect = AddPointAndZoomSize(r, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY); // 스크린좌표
                // After zooming, the rect becomes a square on its larger side, so unequal ZoomX
                // and ZoomY still give a circle. Its top then moves up by half that side: a zoomed
                // 10 by 6 rect at Y 100 becomes 10 by 10 at Y 95. Visibility and drawing both use
                // this adjusted rect.
                Rect.Width = Rect.Height = Math.Max(Rect.Width, Rect.Height);
                Rect.Y = Rect.Y - (Rect.Height * 0.5);
                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return dr;
                }
                if (gr != null)
                {
                    System.Windows.Point pt = new System.Windows.Point(Rect.Left + Rect.Width / 2, Rect.Top + Rect.Height / 2);
                    double rx = Rect.Width / 2;
                    double ry = Rect.Height / 2;

                    var NewEllipseGeometry = Geometry_Ellipse(pt, rx, ry);
                    gr.DrawGeometry(TransWPFBrush(brush), null, NewEllipseGeometry);
                    dr.GeoData = NewEllipseGeometry;
                }
                else
                {
                    System.Drawing.RectangleF rectf = Rect.ToRectangleF();
                    if (brush != null)
                    {
                        if (brush.GetType() == typeof(System.Drawing.TextureBrush))
                        {
                            CoreFILLImage((System.Drawing.TextureBrush)brush, Rect, FILLImageType.Ellipse);
                        }
                        else
                        {
                            var bs = TransGDIBrush(brush, ref rectf);
                            g.FillEllipse(bs, rectf);
                            BrushDispose(bs);
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        public DrawResult FillEllipseMATH(System.Drawing.Brush brush, System.DateTime x1, double y1, double diameter)
        {
            DrawResult dr = new DrawResult();
            if (brush == null) return dr;
            try
            {
                // In this DateTime overload, x goes straight to the DateTime form of
                // Trans_MathToSourceX with no MX step, while y still passes through MY. From here
                // on it defaults, squares, shifts and draws exactly like the double overload.
                System.Windows.Point pt = new System.Windows.Point(Trans_MathToSourceX(x1), Trans_MathToSourceY(MY(y1)));
                double xx = pt.X;
                double yy = pt.Y;
                if (diameter <= 0) diameter = 5;

                double OrignalR = diameter / (double)2;
                Rect r = new Rect(xx - OrignalR, yy - OrignalR, diameter, diameter);
                Rect Rect = AddPointAndZoomSize(r, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY); // 스크린좌표
                Rect.Width = Rect.Height = Math.Max(Rect.Width, Rect.Height);
                Rect.Y = Rect.Y - (Rect.Height * 0.5);
                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return dr;
                }
                if (gr != null)
                {
                    System.Windows.Point pt1 = new System.Windows.Point(Rect.Left + Rect.Width / 2, Rect.Top + Rect.Height / 2);
                    double rx = Rect.Width / 2;
                    double ry = Rect.Height / 2;

                    var NewEllipseGeometry = Geometry_Ellipse(pt1, rx, ry);
                    gr.DrawGeometry(TransWPFBrush(brush), null, NewEllipseGeometry);
                    dr.GeoData = NewEllipseGeometry;

                }
                else
                {
                    System.Drawing.RectangleF rectf = Rect.ToRectangleF();
                    if (brush != null)
                    {
                        if (brush.GetType() == typeof(System.Drawing.TextureBrush))
                        {
                            CoreFILLImage((System.Drawing.TextureBrush)brush, Rect, FILLImageType.Ellipse);
                        }
                        else
                        {
                            var bs = TransGDIBrush(brush, ref rectf);
                            g.FillEllipse(bs, rectf);
                            BrushDispose(bs);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

        public DrawResult FillEllipse(System.Drawing.Color color, double X, double Y, double diameter)
        {
            // Wraps the colour in a new SolidBrush and delegates to the Brush overload.
            return FillEllipse(new SolidBrush(color), X, Y, diameter);
        }
        /// <summary>
        /// 인자받은 수치에 원을 채운다.
        /// </summary>
        public DrawResult FillEllipse(System.Drawing.Brush brush, double X, double Y, double diameter)
        {
            DrawResult dr = new DrawResult();
            if (brush == null) return dr;
            try
            {
                // Same diameter default of 5 as the MATH overloads, but X and Y are taken as
                // source coordinates directly. The zoomed rect is neither squared nor shifted, so
                // unequal zoom factors give an oval. Example: X 20, Y 30 and diameter 10 give (15,
                // 25, 10, 10) before zooming.
                if (diameter <= 0) diameter = 5;
                double OrignalR = diameter / (double)2;
                Rect r = new Rect(X - OrignalR, Y - OrignalR, diameter, diameter);
                Rect Rect = AddPointAndZoomSize(r, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY); // 스크린좌표

                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return dr;
                }
                if (gr != null)
                {
                    System.Windows.Point pt = new System.Windows.Point(Rect.Left + Rect.Width / 2, Rect.Top + Rect.Height / 2);
                    double rx = Rect.Width / 2;
                    double ry = Rect.Height / 2;

                    var NewEllipseGeometry = Geometry_Ellipse(pt, rx, ry);
                    gr.DrawGeometry(TransWPFBrush(brush), null, NewEllipseGeometry);
                    dr.GeoData = NewEllipseGeometry;
                }
                else
                {
                    System.Drawing.RectangleF rectf = Rect.ToRectangleF();
                    if (brush != null)
                    {
                        if (brush.GetType() == typeof(System.Drawing.TextureBrush))
                        {
                            CoreFILLImage((System.Drawing.TextureBrush)brush, Rect, FILLImageType.Ellipse);
                        }
                        else
                        {
                            var bs = TransGDIBrush(brush, ref rectf);
                            g.FillEllipse(bs, rectf);
                            BrushDispose(bs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }


        /// <summary>
        /// 인자받은 화면 좌표에 원을 채운다.
        /// </summary>
        public DrawResult FillEllipseDirect(System.Drawing.Brush brush, double X, double Y, double diameter)
        {
            DrawResult dr = new DrawResult();
            if (brush == null) return dr;
            try
            {
                if (diameter <= 0) diameter = 5;
                double OrignalR = diameter / (double)2;
                // X and Y are already screen coordinates here. No origin offset or zoom is
                // applied, so diameter is the on-screen size and the rect is centred on (X, Y)
                // directly.
                Rect Rect = new Rect(X - OrignalR, Y - OrignalR, diameter, diameter);

                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return dr;
                }
                if (gr != null)
                {
                    System.Windows.Point pt = new System.Windows.Point(Rect.Left + Rect.Width / 2, Rect.Top + Rect.Height / 2);
                    double rx = Rect.Width / 2;
                    double ry = Rect.Height / 2;

                    var NewEllipseGeometry = Geometry_Ellipse(pt, rx, ry);
                    gr.DrawGeometry(TransWPFBrush(brush), null, NewEllipseGeometry);
                    dr.GeoData = NewEllipseGeometry;
                }
                else
                {
                    System.Drawing.RectangleF rectf = Rect.ToRectangleF();
                    if (brush != null)
                    {
                        if (brush.GetType() == typeof(System.Drawing.TextureBrush))
                        {
                            CoreFILLImage((System.Drawing.TextureBrush)brush, Rect, FILLImageType.Ellipse);
                        }
                        else
                        {
                            var bs = TransGDIBrush(brush, ref rectf);
                            g.FillEllipse(bs, rectf);
                            BrushDispose(bs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }
        /// <summary>
        /// 인자받은 좌표에서 수치만큼 떨어진 곳에 타원을 그린다.
        /// </summary>
        /// <returns> Draw한 좌표값을 리턴합니다.</returns>
        public DrawResult DrawEllipse(System.Drawing.Pen pen, System.Windows.Point pt, double diameter)
        {
            // Unpacks the point and delegates; pt is in source coordinates, like X and Y of the
            // other overload.
            return DrawEllipse(pen, pt.X, pt.Y, diameter);
        }
        /// <summary>
        /// 인자받은 좌표에서 수치만큼 떨어진 곳에 타원을 그린다.
        /// </summary>
        /// <returns> Draw한 좌표값을 리턴합니다.</returns>
        public DrawResult DrawEllipse(System.Drawing.Pen pen, double X, double Y, double diameter)
        {
            DrawResult dr = new DrawResult();
            if (pen == null) return dr;
            // A zero or negative diameter becomes 5, and the square is centred on (X, Y) in source
            // coordinates before zooming inside the try.
            if (diameter <= 0) diameter = 5;
            double OrignalR = diameter / (double)2;
            Rect r = new Rect(X - OrignalR, Y - OrignalR, diameter, diameter);
            try
            {
                Rect Rect = AddPointAndZoomSize(r, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY); // 스크린좌표

                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return dr;
                }
                System.Windows.Point pt = new System.Windows.Point(Rect.Left + Rect.Width / 2, Rect.Top + Rect.Height / 2);
                double rx = Rect.Width / 2;
                double ry = Rect.Height / 2;
                if (gr != null)
                {
                    // The gr route passes no fill brush, so only the outline is painted.
                    gr.DrawEllipse(null, pen.ToMediaPen(), pt, rx, ry);
                }
                else
                {
                    // The g route raises smoothing to HighQuality when anti-aliasing is off, as
                    // DrawRoundRectangle does, and resets it under the same saved flag.
                    var before_AntiAlias = Var.isBDEditorAntiAlias;
                    if (before_AntiAlias == false)
                    {
                        // 원의 선이 부자연스러우면 원의 크기계산도 수정한다.
                        Var.RenderTempData(g);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    }
                    System.Drawing.RectangleF rectf = Rect.ToRectangleF();
                    g.DrawEllipse(pen, rectf);
                    if (before_AntiAlias == false) Var.RenderTempResetData(g);
                }

                // Unlike the fills, GeoData here is built on both routes from the screen-space
                // centre and radii. The returned geometry matches the drawn ellipse whether gr or
                // g was used.
                System.Windows.Media.EllipseGeometry Geo = new System.Windows.Media.EllipseGeometry();
                Geo.Center = pt;
                Geo.RadiusX = rx;
                Geo.RadiusY = ry;
                dr.GeoData = Geo;

            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }
        /// <summary>
        /// 인자받은 수치에 원을 그린다.
        /// </summary>
        /// <returns> Draw한 좌표값을 리턴합니다.</returns>
        public DrawResult DrawEllipseMATH(System.Drawing.Pen pen, double m_X, double m_Y, double diameter)
        {
            DrawResult dr = new DrawResult();
            if (pen == null) return dr;
            // The centre is converted as in FillEllipseMATH, but the diameter is not replaced with
            // 5 as in DrawEllipse, so zero or negative values pass through unchanged.
            double x1 = Trans_MathToSourceX(MX(m_X));
            double y1 = Trans_MathToSourceY(MY(m_Y));
            double OrignalR = diameter / (double)2;
            Rect r = new Rect(x1 - OrignalR, y1 - OrignalR, diameter, diameter);
            try
            {
                // The zoomed rect is not squared or shifted upward as in FillEllipseMATH, so
                // unequal zoom gives an oval centred on the converted point.
                Rect Rect = AddPointAndZoomSize(r, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY); // 스크린좌표

                if (CheckVisibleScreenLine)
                {
                    if (!this.isVisibleScreenRect(Rect)) return dr;
                }
                System.Windows.Point pt = new System.Windows.Point(Rect.Left + Rect.Width / 2, Rect.Top + Rect.Height / 2);
                double rx = Rect.Width / 2;
                double ry = Rect.Height / 2;
                if (gr != null)
                {
                    gr.DrawEllipse(null, pen.ToMediaPen(), pt, rx, ry);
                }
                else
                {
                    var before_AntiAlias = Var.isBDEditorAntiAlias;
                    if (before_AntiAlias == false)
                    {
                        // 원의 선이 부자연스러우면 원의 크기계산도 수정한다.
                        Var.RenderTempData(g);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    }
                    System.Drawing.RectangleF rectf = Rect.ToRectangleF();
                    g.DrawEllipse(pen, rectf);
                    if (before_AntiAlias == false) Var.RenderTempResetData(g);
                }
                System.Windows.Media.EllipseGeometry Geo = new System.Windows.Media.EllipseGeometry();
                Geo.Center = pt;
                Geo.RadiusX = rx;
                Geo.RadiusY = ry;
                dr.GeoData = Geo;
            }
            catch (Exception ex)
            {
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            return dr;
        }

    }
}
