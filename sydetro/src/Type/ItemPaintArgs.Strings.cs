/*
 * Draws text onto whichever surface the paint event holds: the WPF drawing context `gr` when one
 * is set, otherwise the GDI+ `Graphics` `g`. Public overloads first turn model rectangles into
 * screen rectangles with `AddPointAndZoomSize`, using the offset and zoom in `gData`. They skip
 * work when the mode is not main paint or the target is off screen. The "full" variants size a
 * font to fill a box with `CalculateStringFullFont`, which grows the size in steps and caches each
 * result in `ALLCalcFont`. Private helpers place text by an anchor point with alignment and
 * optional rotation.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using System.Windows.Markup;

using System.Windows.Media.TextFormatting;
using ProtoBuf;
using System.Drawing.Drawing2D;
using System.Windows.Interop;
using System.Drawing.Imaging;
using Brush = System.Drawing.Brush;
using Point = System.Windows.Point;
using Matrix = System.Drawing.Drawing2D.Matrix;
using Size = System.Windows.Size;
using FontStyle = System.Drawing.FontStyle;
namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        #region **DrawString**
        /// <summary>
        /// Core rectangle overload: the other `DrawString` overloads end here. Nothing is drawn for
        /// empty text, a null font or brush, or any mode other than `MainPaint`. Any exception is
        /// caught and passed to `Exception` with the method name, so a failed draw never reaches
        /// the caller.
        /// </summary>
        public void DrawString(string s, Font font, Brush brush, Rect layoutRectangle, StringFormat format = null)
        {
            try
            {
                if (ExtensionString.IsNullOrEmpty(s)) return;
                if (font == null || brush == null) return;
                if (DrawingTargetMode != PaintGraphicMode.MainPaint) return;

                // Moves the model rectangle by the surface's left/top offset and scales it by the
                // X/Y zoom. The result is used for the visibility test and for the GDI+ draw.
                Rect NewRect = AddPointAndZoomSize(layoutRectangle, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);
                // Culling is optional: when `CheckVisibleScreenLine` is off, text is drawn even if
                // the rectangle falls outside the visible screen area.
                if (CheckVisibleScreenLine)
                {
                    if (isVisibleScreenRect(NewRect) == false)
                    {
                        return;
                    }
                }
                // The WPF branch draws at the untransformed `layoutRectangle` position, not at
                // `NewRect`. The `format` argument is not used on this path.
                if (gr != null)
                {
                    //WPF
                    if (s.Contains("\r\n"))
                    {
                        // Text containing CR+LF goes through the multi-line helper, always
                        // centered here. Single-line text is converted to a glyph run by
                        // `TransGDiFont`.
                        CoreMultiLinWPF(s, brush, font, new Point(layoutRectangle.X, layoutRectangle.Y), BD_HAlign.Center);
                    }
                    else
                    {
                        gr.DrawText(TransGDiFont(s, font), brush.ToMediaBrush(), new Point(layoutRectangle.X, layoutRectangle.Y));
                    }
                }
                else
                {
                    // `RenderTempData` is called before the quality option is applied and
                    // `RenderTempResetData` after the draw. The three calls stay paired around the
                    // draw, as in every GDI+ path below.
                    Var.RenderTempData(g);
                    Var.RenderOption(g, RenderTypes.QualityDrawing);
                    g.DrawString(s, font, brush, NewRect.ToRectangleF(), format);
                    Var.RenderTempResetData(g);
                }
            }
            catch (Exception ex) { Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex); }
        }
        /// <summary>
        /// Lays the text out over the whole source area, from (0,0) to the `SourceRect` size,
        /// before the core overload applies offset and zoom. The null and mode checks repeat the
        /// core ones, so a rejected call returns before the rectangle is built.
        /// </summary>
        public void DrawString(string s, Font font, Brush brush, StringFormat format)
        {
            if (font == null || brush == null) return;
            if (DrawingTargetMode != PaintGraphicMode.MainPaint) return;
            DrawString(s, font, brush, new Rect(0, 0, SourceRect.Width, SourceRect.Height), format);
        }
        /// <summary>
        /// Converts the GDI+ `PointF` to a WPF `Point` and hands off to the point-based overload,
        /// keeping the optional format.
        /// </summary>
        public void DrawString(string s, Font font, Brush brush, PointF point, StringFormat strformat = null)
        {
            DrawString(s, font, brush, new Point((double)point.X, (double)point.Y), strformat);
        }
        /// <summary>
        /// Draws `s` with a font sized so that `measstr`, not `s`, fills `layoutRectangle` less
        /// `space`. Several labels can share one sample string and so get the same font size. A
        /// null font is never checked because the font is computed here.
        /// </summary>
        public void DrawStringFull(String measstr, String s, String fontName, FontStyle style, Brush brush, Rect layoutRectangle, double space = 5, StringFormat format = null, Rect? ClipArea = null)
        {
            try
            {
                if (brush == null) return;
                if (DrawingTargetMode != PaintGraphicMode.MainPaint) return;

                Rect NewRect = AddPointAndZoomSize(layoutRectangle, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine)
                {
                    if (isVisibleScreenRect(NewRect) == false)
                    {
                        return;
                    }
                }
                // The fitted font comes from the unzoomed rectangle; `CalculateStringFullFont`
                // applies the zoom itself.
                Font f = CalculateStringFullFont(measstr, fontName, style, layoutRectangle, space);
                // `GDIFontHideSize` of 0 turns the threshold off. Otherwise text whose fitted size
                // is at or below it is skipped. For example, a threshold of 4 hides a label that
                // only fits at size 3.
                if(GDIFontHideSize != 0f)
                {
                    if (f.Size <= GDIFontHideSize) return;
                }
                // The default centered format applies only to the GDI+ draw below. The WPF path
                // ignores `format`.
                if (format == null) format = iasm.AllCenterFormat;

                // On WPF exactly one clip is always pushed, either the explicit clip area or the
                // layout rectangle. The single `Pop` after drawing therefore keeps the push/pop
                // stack balanced.
                if (gr != null)
                {
                    if (ClipArea.HasValue)
                    {
                        gr.PushClip(new RectangleGeometry { Rect = new Rect(ClipArea.Value.X, ClipArea.Value.Y, ClipArea.Value.Width, ClipArea.Value.Height) });
                    }
                    else
                    {
                        gr.PushClip(new RectangleGeometry { Rect = new Rect(layoutRectangle.X, layoutRectangle.Y, layoutRectangle.Width, layoutRectangle.Height) });
                    }
                    //WPF
                    if (s.Contains("\r\n"))
                    {
                        CoreMultiLinWPF(s, brush, f, new Point(layoutRectangle.X, layoutRectangle.Y), BD_HAlign.Center);
                    }
                    else
                    {
                        GlyphRunExtendInfo gzedInfo = TransGDiFont(s, f);
                        gr.DrawText(gzedInfo, brush.ToMediaBrush(), new Point(layoutRectangle.X, layoutRectangle.Y));
                    }
                    gr.Pop();
                }
                else
                {
                    // GDI+ has no per-draw clip stack, so the clip is set on `g` and reset
                    // afterwards only when one was set. The clip is not applied when `ClipArea` is
                    // null.
                    if (ClipArea.HasValue)
                    {
                        // The clip area is scaled by zoom and the LW/LH factors, then shifted by
                        // the surface origin and LX/LY. For example, X=10 with ZoomX=2, LW=1,
                        // Left=100 and LX=0 gives a screen X of 120.
                        Rect clipRect = new Rect(ClipArea.Value.X * gData.ZoomX * LW + gData.Rectangle.Left + LX, ClipArea.Value.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY, ClipArea.Value.Width * gData.ZoomX * LW, ClipArea.Value.Height * gData.ZoomY * LH);
                        g.SetClip(clipRect.ToRectangleF());
                    }
                    Var.RenderTempData(g);
                    Var.RenderOption(g, RenderTypes.QualityDrawing);
                    g.DrawString(s, f, brush, NewRect.ToRectangleF(), format);
                    Var.RenderTempResetData(g);
                    if (ClipArea.HasValue) g.ResetClip();
                }

            }
            catch (Exception ex) { Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex); }
        }
        /// <summary>
        /// Same as the sample-string variant, but `s` itself is measured to fit the box and the
        /// step between tried font sizes is `fontstep`. `NoDrawingClip` turns clipping off
        /// entirely. `Halign` is used only for multi-line WPF text. `strformat` picks between point
        /// and rectangle layout on GDI+.
        /// </summary>
        public void DrawStringFull(String s, String fontName, FontStyle style, Brush brush, Rect layoutRectangle, double space = 5, Rect? ClipArea = null,float fontstep = 1f, StringFormat strformat = null, BD_HAlign Halign = BD_HAlign.Center)
        {
            try
            {
                if (brush == null) return;
                if (DrawingTargetMode != PaintGraphicMode.MainPaint) return;
                Rect NewRect = AddPointAndZoomSize(layoutRectangle, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine)
                {
                    if (isVisibleScreenRect(NewRect) == false)
                    {
                        return;
                    }
                }
                // A larger `fontstep` tries fewer sizes and can overshoot the best fit by up to
                // one step, for example sizes 2, 4, 6 with a step of 2.
                Font f = CalculateStringFullFont(s, fontName, style, layoutRectangle, space, fontstep);
                if (GDIFontHideSize != 0f)
                {
                    if (f.Size <= GDIFontHideSize) return;
                }
                if (gr != null)
                {
                    // Both the push and the `Pop` below depend on `NoDrawingClip`. When clipping
                    // is on, exactly one clip is pushed whichever branch runs, so the stack stays
                    // balanced.
                    if (ClipArea.HasValue)
                    {
                        if(NoDrawingClip == false)
                        {
                            gr.PushClip(new RectangleGeometry { Rect = ClipArea.Value });
                        }
                    }
                    else
                    {
                        if (NoDrawingClip == false)
                        {
                            gr.PushClip(new RectangleGeometry { Rect = new Rect(layoutRectangle.X, layoutRectangle.Y, layoutRectangle.Width, layoutRectangle.Height) });
                        }
                    }
                    //WPF
                    if (s.Contains("\r\n"))
                    {
                        // Unlike the other overloads, the caller's horizontal alignment reaches
                        // the multi-line helper here.
                        CoreMultiLinWPF(s, brush, f, new Point(layoutRectangle.X, layoutRectangle.Y), Halign);
                    }
                    else
                    {
                        GlyphRunExtendInfo gzedInfo = TransGDiFont(s, f);
                        gr.DrawText(gzedInfo, brush.ToMediaBrush(), new Point(layoutRectangle.X, layoutRectangle.Y));
                    }
                    if (NoDrawingClip == false) gr.Pop();
                }
                else
                {
                    if (ClipArea.HasValue)
                    {
                        if (NoDrawingClip == false)
                        {
                            // The clip rectangle is converted the same way as in the sample-string
                            // overload: zoom times the LW/LH scale, plus the origin and LX/LY.
                            Rect clipRect = new Rect(ClipArea.Value.X * gData.ZoomX * LW + gData.Rectangle.Left + LX, ClipArea.Value.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY, ClipArea.Value.Width * gData.ZoomX * LW, ClipArea.Value.Height * gData.ZoomY * LH);
                            g.SetClip(clipRect.ToRectangleF());
                        }
                    }

                    Var.RenderTempData(g);
                    Var.RenderOption(g, RenderTypes.QualityDrawing);
                    // With no format, text is drawn from the zoomed top-left point and is not
                    // wrapped or clipped to `NewRect`. With a format, it is laid out inside
                    // `NewRect`.
                    if (strformat == null)
                        g.DrawString(s, f, brush, (float)NewRect.X, (float)NewRect.Y);
                    else
                        g.DrawString(s, f, brush, NewRect.ToRectangleF(), strformat);
                    Var.RenderTempResetData(g);
                    // The clip is reset only under the same two conditions under which it was set.
                    if (ClipArea.HasValue)
                    {
                        if (NoDrawingClip == false) g.ResetClip();
                    }
                }
            }
            catch (Exception ex) { Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex); }
        }

        /// <summary>
        /// Skips empty text. The point is given in math coordinates and is passed through MX/MY and
        /// the `Trans_MathToSource` converters before the point overload draws it with no format.
        /// </summary>
        public void DrawStringMATH(string s, Font font, Brush brush, Point point)
        {
            if (ExtensionString.IsNullOrEmpty(s)) return;
            DrawString(s, font, brush, new Point(Trans_MathToSourceX(MX(point.X)), Trans_MathToSourceY(MY(point.Y))), (StringFormat)null);
        }


        /// <summary>
        /// Draws a text cell: the background colour fills the cell, then the text is drawn in the
        /// foreground colour. Alignment, full-fit and optional rotation/flip come from `CharData`
        /// and `AngleData`. `tartget` is the text box and `MainRect` the surrounding area.
        /// </summary>
        public void BD_TextDrawString(string Text,Font ff, Rect tartget, Rect MainRect,BD_CharSetting CharData, BD_AngleInfo AngleData,double space = 5,float fontstep = 1f)
        {
            try
            {
                StringFormat format = null;

                // Builds a typographic `StringFormat` for the horizontal alignment. In full mode
                // wrapping is allowed; otherwise `NoWrap` is added. `NoClip` is set in all three
                // cases. An alignment outside the three cases leaves `format` null.
                switch (CharData.Display.HorizontalAlign)
                {
                    case BD_HAlign.Left:
                        {
                            StringFormatFlags flags;

                            if (CharData.Display.isFull)
                            {
                                flags = StringFormatFlags.MeasureTrailingSpaces| StringFormatFlags.NoClip;
                            }
                            else
                            {
                                flags = StringFormatFlags.MeasureTrailingSpaces|StringFormatFlags.NoWrap| StringFormatFlags.NoClip;
                            }
                            // 문자의 정렬 방향 지정
                            format = new StringFormat(StringFormat.GenericTypographic) { Alignment = StringAlignment.Near, FormatFlags = flags };
                        }
                        break;
                    case BD_HAlign.Center:
                        {
                            StringFormatFlags flags;
                            if (CharData.Display.isFull)
                            {
                                flags = StringFormatFlags.FitBlackBox| StringFormatFlags.NoClip;
                            }
                            else
                            {
                                flags = StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap |StringFormatFlags.NoClip;
                            }
                            // 문자의 정렬 방향 지정
                            format = new StringFormat(StringFormat.GenericTypographic) { Alignment = StringAlignment.Center, FormatFlags = flags };
                        }
                        break;
                    case BD_HAlign.Right:
                        {
                            StringFormatFlags flags;

                            if (CharData.Display.isFull)
                            {
                                flags = StringFormatFlags.NoClip;
                            }
                            else
                            {
                                flags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                            }
                            // 문자의 정렬 방향 지정
                            format = new StringFormat(StringFormat.GenericTypographic) { Alignment = StringAlignment.Far, FormatFlags = flags };
                        }
                        break;
                }
                // `TNewRect` starts as the zoomed target box. In non-full mode it is then
                // repositioned inside that zoomed box and shrunk back to the unzoomed target size.
                Rect TNewRect = AddPointAndZoomSize(tartget, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);
                if (CharData.Display.isFull)
                {
                }
                else
                {
                    switch (CharData.Display.VertialAlign)
                    {
                        case BD_VAlign.Top:
                            break;
                        case BD_VAlign.Middle:
                            // Vertically centers a target-height box in the zoomed box. For
                            // example, zoomed Y=100 and Height=80 with a target height of 20 gives
                            // 100 + 40 - 10 = 130.
                            TNewRect.Y = TNewRect.Y + TNewRect.Height * 0.5 - tartget.Height * 0.5;
                            break;
                        case BD_VAlign.Bottom:
                            // Bottom alignment puts the box's bottom edge on the zoomed box's
                            // bottom. For example, Y=100, H=80 and a target height of 20 gives
                            // Y=160.
                            TNewRect.Y = TNewRect.Y + TNewRect.Height - tartget.Height;
                            break;
                    }

                    switch (CharData.Display.HorizontalAlign)
                    {
                        case BD_HAlign.Left:
                            break;
                        case BD_HAlign.Center:
                            // Horizontal centering uses the same formula as the vertical case: the
                            // zoomed X plus half the zoomed width, minus half the target width.
                            TNewRect.X = TNewRect.X + TNewRect.Width * 0.5 - tartget.Width * 0.5;
                            break;
                        case BD_HAlign.Right:
                            TNewRect.X = TNewRect.Right - tartget.Width;
                            break;
                    }
                    // From here on, the box keeps the alignment offset but uses the unzoomed width
                    // and height of the target.
                    TNewRect.Width = tartget.Width;
                    TNewRect.Height = tartget.Height;
                }


                // `NewRect` and `nRect`, taken from `MainRect`, are computed but not read by any
                // of the drawing steps below.
                Rect NewRect = AddPointAndZoomSize(MainRect, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);
                RectangleF tRect = TNewRect.ToRectangleF();
                RectangleF nRect = NewRect.ToRectangleF();

                // Culling tests the aligned text box, not the surrounding `MainRect`.
                if (CheckVisibleScreenLine)
                {
                    if (isVisibleScreenRect(TNewRect) == false)
                    {
                        return;
                    }
                }
                Font TempFont = null;
                // In full mode a new font is fitted from the given font's name and style, so the
                // passed size is ignored. Otherwise the font is used as given.
                if (CharData.Display.isFull)
                {
                    TempFont = CalculateStringFullFont(Text, ff.Name, ff.Style, tartget, space, fontstep);
                }
                else
                {
                    TempFont = ff;
                }

                // Same hide threshold as the other draws: 0 disables it, and a positive value
                // hides text at or below that size.
                if (GDIFontHideSize != 0f)
                {
                    if (TempFont.Size <= GDIFontHideSize) return;
                }


                // A new `SolidBrush` is built from the foreground colour on every call. Both
                // surfaces use it for the text.
                SolidBrush fcBrush = new SolidBrush(CharData.Display.ForeColor);

                if (gr != null)
                {
                    // On WPF the background is filled at the unzoomed target rectangle, with no
                    // pen. `AngleData` is not applied on this path.
                    gr.DrawRectangle(ExtensionDrawing.ToSolidColorBrush(CharData.Display.BackColor), null, tartget);

                    //WPF
                    if (Text.Contains("\r\n"))
                    {
                        CoreMultiLinWPF(Text, fcBrush, TempFont, new Point(tartget.X, tartget.Y), CharData.Display.HorizontalAlign);
                    }
                    else
                    {
                        GlyphRunExtendInfo gzedInfo = TransGDiFont(Text, TempFont);
                        gr.DrawText(gzedInfo, fcBrush.ToMediaBrush(), new Point(tartget.X, tartget.Y));
                    }
                }
                else
                {
                    Var.RenderTempData(g);
                    Var.RenderOption(g, RenderTypes.QualityDrawing);

                    //AngleData이 0일 경우 Matrix계산 하지 않음
                    bool NoTransform = false;
                    // The matrix path is skipped when there is no angle data, or when the angle is
                    // 0 and both scales are exactly 1. Any other scale, not just -1, counts as a
                    // flip below.
                    if(AngleData == null)
                    {
                        NoTransform = true;
                    }
                    else
                    {
                        if(AngleData.Angle == 0f && AngleData.ScaleX == 1 && AngleData.ScaleY == 1)
                        {
                            NoTransform = true;
                        }
                        else
                        {
                            NoTransform = false;
                        }
                    }
                    if (NoTransform)
                    {

                        if (CharData.Display.isFull)
                        {
                            //fullstate, 여러줄에 동일 길이일 경우 가운데 정렬일경우에 Frction만큼 보정해서 그림
                            if (Text.Contains("\r\n"))
                            {
                                // Checks whether every CR+LF line equals the first one. `bsame`
                                // becomes true as soon as one line differs, so the correction
                                // below runs only when all lines are identical.
                                string[] strs = Text.Split("\r\n");
                                bool bsame = false;

                                string firstLine = "";
                                for(int i = 0; i < strs.Length; i++)
                                {
                                    if(i == 0)
                                    {
                                        firstLine = strs[i];
                                    }
                                    else
                                    {
                                        if(firstLine != strs[i])
                                        {
                                            bsame = true;
                                            break;
                                        }
                                    }
                                }

                                if (bsame == false)
                                {
                                    if (ff.Size >= 2f)
                                    {
                                        // Shifts identical multi-line centered text left by half
                                        // the passed font size at the current zoom. For example,
                                        // size 12 at ZoomX=1.5 moves it 9 px. Fonts under size 2
                                        // are not shifted.
                                        tRect.X = tRect.X - ((float)ff.Size / 2f * (float)gData.ZoomX);
                                    }
                                }
                            }
                        }
                        // The background is filled with the same rectangle the text is laid out
                        // in, so in this path the fill follows the alignment and the `Fraction`
                        // shift.
                        g.FillRectangle(new SolidBrush(CharData.Display.BackColor), tRect);
                        g.DrawString(Text, TempFont, fcBrush, new RectangleF(tRect.X, tRect.Y, tRect.Width, tRect.Height), format);
                    }
                    else
                    {
                        // The graphics state is saved and the transform cleared, so the
                        // flip/rotate matrix is built from identity. Restoring the state
                        // afterwards brings back whatever transform `g` had before.
                        GraphicsState gState = g.Save();
                        g.ResetTransform();

                        // A scale of anything other than exactly 1 sets the flip flag. The
                        // position correction further down only runs for exactly -1.
                        bool bFlipH = false;
                        bool bFlipV = false;
                        if (AngleData.ScaleX == 1) bFlipH = false;
                        else bFlipH = true;

                        if (AngleData.ScaleY == 1) bFlipV = false;
                        else bFlipV = true;

                        Matrix matrix = new Matrix();
                        //Flip V
                        if (bFlipV) matrix.Multiply(new Matrix(1, 0, 0, -1, 0, 0), MatrixOrder.Append);

                        //Flip H
                        if (bFlipH) matrix.Multiply(new Matrix(-1, 0, 0, 1, 0, 0), MatrixOrder.Append);


                        // Every branch keeps `Angle`, except that a vertical flip turns it into
                        // 360 minus `Angle`. The horizontal flip is handled by negating the angle
                        // at `RotateAt`.
                        float angle = AngleData.Angle;
                        if (bFlipV)
                        {
                            if (bFlipH)
                            {
                                angle = 360f - AngleData.Angle;
                            }
                            else
                            {
                                angle = 360f - AngleData.Angle;
                            }
                        }
                        else
                        {
                            if (bFlipH)
                            {
                                angle = AngleData.Angle;
                            }
                            else
                            {
                                angle = AngleData.Angle;
                            }
                        }


                        // The rotation pivot is the aligned box's top-left corner. It is taken in
                        // screen coordinates and applied after the flips, so rotating does not
                        // move that corner.
                        PointF CenterPosi = new PointF((float)TNewRect.X, (float)TNewRect.Y);
                        matrix.RotateAt((bFlipH?-1:1)*angle, CenterPosi, MatrixOrder.Append);

                        float transX = 0f;
                        float transY = 0f;

                        // The translation is zero, so appending it leaves the matrix unchanged.
                        matrix.Translate(transX, transY, MatrixOrder.Append);
                        g.Transform = matrix;

                        // The text is measured with the same format and font it will be drawn
                        // with. The measured size feeds the mirrored-position correction.
                        SizeF tmf = MeasureString(Text, TempFont, format);
                        float tPosiX = tRect.X;
                        // Under a horizontal mirror x becomes -x, so the box X is set to -(X +
                        // width*zoom) so that it lands back in place. For example, X=200 and a
                        // measured width of 40 at zoom 1 gives -240, which mirrors back to a box
                        // ending at 240.
                        if (AngleData.ScaleX == -1)
                        {
                            tPosiX += (tmf.Width) * (float)gData.ZoomX;
                            tPosiX = tPosiX * -1;
                        }
                        float tPosiY = tRect.Y;
                        // Vertical mirroring uses the same correction with the measured height and
                        // ZoomY.
                        if (AngleData.ScaleY == -1)
                        {
                            tPosiY += (tmf.Height * (float)gData.ZoomY);
                            tPosiY = tPosiY * -1;
                        }
                        else
                        {
                        }

                        // The background fill and the text share this corrected rectangle, so both
                        // get the same flip and rotation.
                        RectangleF TempRect = new RectangleF(tPosiX, tPosiY, tRect.Width, tRect.Height);

                        g.FillRectangle(new SolidBrush(CharData.Display.BackColor), TempRect);

                        if (CharData.Display.isFull)
                            g.DrawString(Text, TempFont, fcBrush, TempRect, format);
                        else
                            g.DrawString(Text, TempFont, fcBrush, TempRect, format);

                        g.ResetTransform();


                        // `Restore` returns `g` to the saved state. Dropping the reference
                        // afterwards has no effect on drawing.
                        g.Restore(gState);

                        gState = null;
                    }
                    Var.RenderTempResetData(g);
                }
            }
            catch (Exception ex) { Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex); }
        }
        #endregion

        #region **TextDirect Draw (BitDevice 제외 사용금지)**
        /// <summary>
        /// Returns true when every CR+LF line is identical, or else when every line has the same
        /// character count. For example, "AB\r\nCD" gives true and "AB\r\nC" gives false. If an
        /// exception is caught, the initial true is returned.
        /// </summary>
        public bool isTextLenSame(string str)
        {
            bool rst = true;
            try
            {
                // `Split` with a string separator breaks only on the full CR+LF pair. Text without
                // CR+LF is one line, so the result is true.
                string[] stemp = str.Split("\r\n");

                string firstLine = "";
                bool send = true;
                for(int i = 0; i < stemp.Length; i++)
                {
                    // An empty `firstLine` means none has been chosen yet. While leading lines are
                    // empty, the next line is taken as the first.
                    if (firstLine == "") firstLine = stemp[i];
                    else
                    {
                        if(firstLine != stemp[i])
                        {
                            send = false;
                            break;
                        }
                    }
                }
                // When all lines match, the length comparison is skipped.
                if (send) return rst;
                // -1 marks that no reference length has been taken. The first line sets it and
                // each later line is compared with it.
                int TextLen = -1;
                for (int i = 0; i < stemp.Length; i++)
                {
                    if(TextLen == -1)
                    {
                        TextLen = stemp[i].Length;
                        continue;
                    }
                    if(TextLen!= stemp[i].Length)
                    {

                        rst = false;
                        break;
                    }
                }
            }
            catch (Exception ex) { Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex); }
            return rst;
        }
        /// <summary>
        /// Measures text the way the `GraphTextGDI` helpers would draw it. A zero size is returned
        /// for empty text, null or hidden info, or a font size that is NaN, infinite or 0, so
        /// callers can use the result without further checks.
        /// </summary>
        private SizeF MeasureStringWPFString(string Text, GraphTextGDI info, StringFormat format = null)
        {

            SizeF meassize = new SizeF(0, 0);
            try
            {
                if (ExtensionString.IsNullOrEmpty(Text)) return meassize;
                if (info == null) return meassize;
                if (info.isTextView == false) return meassize;
                float FontSize = info.FontSize;

                if (ExtensionObject.isNaNOrInfinity(FontSize) == true) return meassize; ;
                if (FontSize == 0) return meassize; ;
                Font NowFont = new Font(info.FontFamily, FontSize, info.FontStyle);
                // A font is built from the info's family, size and style, then measured in pixels
                // with a default `StringFormat`.
                meassize = MeasureStringPixel(Text, NowFont, new StringFormat());
            }
            catch (Exception ex) { Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex); }
            return meassize;
        }

        /// <summary>
        /// Draws text from an anchor point using the info's font, colour, alignment and angle.
        /// `isDirect` treats `Location` as a screen point; otherwise the offset and zoom from
        /// `gData` are applied first. NaN or infinite coordinates and sizes, hidden text and empty
        /// text all draw nothing.
        /// </summary>
        private void DrawWPFString(string Text, Point Location, GraphTextGDI info, bool isDirect = false, StringFormat format = null)
        {
            try
            {
                if (ExtensionString.IsNullOrEmpty(Text)) return;
                if (info == null) return;
                if (info.isTextView == false) return;
                if (double.IsNaN(Location.X) || double.IsNaN(Location.Y)) return;
                if (double.IsInfinity(Location.X) || double.IsInfinity(Location.Y)) return;
                Point NewLocPosi;
                NewLocPosi = new Point();
                if (isDirect)
                {
                    NewLocPosi = Location;
                }
                else
                {
                    NewLocPosi = AddPointAndZoomSize(Location, gData);
                }
                float FontSize = info.FontSize;

                if (ExtensionObject.isNaNOrInfinity(FontSize) == true) return;
                if (FontSize == 0) return;

                Font NowFont = new Font(info.FontFamily, FontSize, info.FontStyle);
                // The measured pixel size drives both the alignment shifts and the rotation
                // centre.
                SizeF meassize = MeasureStringPixel(Text, NowFont, new StringFormat());
                //====================================
                //Align
                switch (info.XAlign)
                {
                    // Center moves the start left by half the width, Left by the full width, and
                    // Right not at all. For example, an anchor X of 100 with a width of 60 starts
                    // at 70 for Center and at 40 for Left.
                    case TextXAlignments.Center:
                        NewLocPosi.X = NewLocPosi.X - meassize.Width / 2f;
                        break;
                    case TextXAlignments.Right:
                        break;
                    case TextXAlignments.Left:
                        NewLocPosi.X = NewLocPosi.X - (meassize.Width);
                        break;
                }
                // The Y shifts work the same way: Center moves up half the height, Top the full
                // height, and Bottom not at all.
                switch (info.YAlign)
                {
                    case TextYAlignments.Center:
                        NewLocPosi.Y = NewLocPosi.Y - (meassize.Height) / 2f;
                        break;
                    case TextYAlignments.Top:
                        NewLocPosi.Y = NewLocPosi.Y - (meassize.Height);
                        break;
                    case TextYAlignments.Bottom:
                        break;
                }
                //===========================================
                if (info.Angle == 0) //회전없이 표시
                {
                    // On WPF, multi-line text is always centered here, whatever `XAlign` is.
                    if (gr != null)
                    {
                        //WPF
                        if (Text.Contains("\r\n"))
                        {
                            CoreMultiLinWPF(Text, info.FontColor, NowFont, NewLocPosi, BD_HAlign.Center);
                        }
                        else
                        {
                            GlyphRunExtendInfo gzedInfo = TransGDiFont(Text, NowFont);
                            gr.DrawText(gzedInfo, info.FontColor.ToMediaBrush(), new Point(NewLocPosi.X, NewLocPosi.Y));
                        }
                    }
                    else
                    {
                        // A caller's format is used as given from the aligned point. Without one,
                        // a centered typographic format is built.
                        if (format != null)
                        {
                            g.DrawString(Text, NowFont, info.FontColor, new PointF((float)NewLocPosi.X, (float)NewLocPosi.Y), format);
                        }
                        else
                        {
                            // Each alignment case adds half the width back to the start X and
                            // centers the text on that point. The text is therefore centered over
                            // the span from the aligned start to the start plus the measured
                            // width.
                            float xv = (float)NewLocPosi.X;
                            StringAlignment alignX = StringAlignment.Center;
                            switch (info.XAlign)
                            {
                                case TextXAlignments.Left:
                                    alignX = StringAlignment.Center;
                                    xv = xv + meassize.Width * 0.5f;
                                    break;
                                case TextXAlignments.Center:
                                    alignX = StringAlignment.Center;
                                    xv = xv + meassize.Width * 0.5f;
                                    break;
                                case TextXAlignments.Right:
                                    alignX = StringAlignment.Center;
                                    xv = xv + meassize.Width * 0.5f;
                                    break;
                            }
                            g.DrawString(Text, NowFont, info.FontColor, new PointF(xv, (float)NewLocPosi.Y), new StringFormat(StringFormat.GenericTypographic) { Alignment = alignX });
                        }
                    }
                }
                else//회전 표시
                {
                    // The WPF rotation turns about the centre of the measured text box. The
                    // transform is popped after drawing so later draws on `gr` are not rotated.
                    if (gr != null)
                    {
                        double CenterX = NewLocPosi.X + meassize.Width / 2f;
                        double CenterY = NewLocPosi.Y + meassize.Height / 2f;
                        RotateTransform rot = new RotateTransform(info.Angle, CenterX, CenterY);
                        gr.PushTransform(rot);

                        //WPF
                        if (Text.Contains("\r\n"))
                        {
                            CoreMultiLinWPF(Text, info.FontColor, NowFont, NewLocPosi, BD_HAlign.Center);
                        }
                        else
                        {
                            GlyphRunExtendInfo gzedInfo = TransGDiFont(Text, NowFont);
                            gr.DrawText(gzedInfo, info.FontColor.ToMediaBrush(), new Point(NewLocPosi.X, NewLocPosi.Y));
                        }
                        // Rotation is only pushed in this non-zero-angle branch, so the check
                        // always holds here and push and pop stay paired.
                        if (info.Angle != 0) gr.Pop();
                    }
                    else
                    {
                        // GDI+ rotation: the origin moves to the text centre, the rotation is
                        // applied, and the text is drawn offset by minus half its size so it turns
                        // about its own centre. `ResetTransform` then sets `g` back to identity.
                        g.TranslateTransform((float)NewLocPosi.X + meassize.Width / 2f, (float)NewLocPosi.Y + meassize.Height / 2f);
                        g.RotateTransform((float)info.Angle);
                        // Both arms pass the same arguments, so a null format just gives GDI+
                        // default layout.
                        if (format != null) g.DrawString(Text, NowFont, info.FontColor, new PointF(-meassize.Width / 2f, -meassize.Height / 2f), format);
                        else g.DrawString(Text, NowFont, info.FontColor, new PointF(-meassize.Width / 2f, -meassize.Height / 2f), format);
                        g.ResetTransform();
                    }
                }
            }
            catch (Exception ex) { Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex); }
        }
        /// <summary>
        /// Same as `DrawWPFString` with `isDirect` set: `Location` is used as a screen point with
        /// no offset or zoom. One difference: on GDI+ without a format, the text is drawn from the
        /// aligned point with default layout instead of the centered typographic format.
        /// </summary>
        private void DrawWPFStringDirect( string Text, Point Location, GraphTextGDI info, StringFormat format = null)
        {
            try
            {
                if (ExtensionString.IsNullOrEmpty(Text)) return;
                if (info == null) return;
                if (info.isTextView == false) return;
                if (double.IsNaN(Location.X) || double.IsNaN(Location.Y)) return;
                if (double.IsInfinity(Location.X) || double.IsInfinity(Location.Y)) return;
                Point NewLocPosi;
                NewLocPosi = Location;
                float FontSize = info.FontSize;

                if (ExtensionObject.isNaNOrInfinity(FontSize) == true) return;
                if (FontSize == 0) return;

                Font NowFont = new Font(info.FontFamily, FontSize, info.FontStyle);
                SizeF meassize = MeasureStringPixel(Text, NowFont, new StringFormat());

                //Align
                switch (info.XAlign)
                {
                    case TextXAlignments.Center:
                        NewLocPosi.X = NewLocPosi.X - meassize.Width / 2f;
                        break;
                    case TextXAlignments.Right:
                        break;
                    case TextXAlignments.Left:
                        NewLocPosi.X = NewLocPosi.X - (meassize.Width);
                        break;
                }
                switch (info.YAlign)
                {
                    case TextYAlignments.Center:
                        NewLocPosi.Y = NewLocPosi.Y - (meassize.Height) / 2f;
                        break;
                    case TextYAlignments.Top:
                        NewLocPosi.Y = NewLocPosi.Y - (meassize.Height);
                        break;
                    case TextYAlignments.Bottom:
                        break;
                }
                if (info.Angle == 0) //회전없이 표시
                {
                    if (gr != null)
                    {
                        //WPF
                        if (Text.Contains("\r\n"))
                        {
                            CoreMultiLinWPF(Text, info.FontColor,NowFont, NewLocPosi, BD_HAlign.Center);
                        }
                        else
                        {
                            GlyphRunExtendInfo gzedInfo= TransGDiFont(Text, NowFont);
                            gr.DrawText(gzedInfo, info.FontColor.ToMediaBrush(), new Point(NewLocPosi.X, NewLocPosi.Y));
                        }
                    }
                    else
                    {
                        if (format != null)
                        {
                            g.DrawString(Text, NowFont, info.FontColor, new PointF((float)NewLocPosi.X, (float)NewLocPosi.Y), format);
                        }
                        else
                        {
                            // With no format, the text starts at the aligned top-left point, so
                            // the GDI+ result matches the start point the WPF path uses.
                            g.DrawString(Text, NowFont, info.FontColor, new PointF((float)NewLocPosi.X, (float)NewLocPosi.Y));
                        }
                    }
                }
                else//회전 표시
                {
                    // The rotated path turns about the centre of the measured text on both
                    // surfaces, and either pops or resets the transform afterwards.
                    if(gr != null)
                    {
                        double CenterX = NewLocPosi.X + meassize.Width / 2f;
                        double CenterY = NewLocPosi.Y + meassize.Height / 2f;
                        RotateTransform rot = new RotateTransform(info.Angle, CenterX, CenterY);
                        gr.PushTransform(rot);
                        
                        //WPF
                        if (Text.Contains("\r\n"))
                        {
                            CoreMultiLinWPF(Text, info.FontColor,NowFont, NewLocPosi, BD_HAlign.Center);
                        }
                        else
                        {
                            GlyphRunExtendInfo gzedInfo = TransGDiFont(Text, NowFont);
                            gr.DrawText(gzedInfo, info.FontColor.ToMediaBrush(), new Point(NewLocPosi.X, NewLocPosi.Y));
                        }
                        if (info.Angle != 0) gr.Pop();
                    }
                    else
                    {
                        g.TranslateTransform((float)NewLocPosi.X + meassize.Width / 2f, (float)NewLocPosi.Y + meassize.Height / 2f);
                        g.RotateTransform((float)info.Angle);
                        if (format != null) g.DrawString(Text, NowFont, info.FontColor, new PointF(-meassize.Width / 2f, -meassize.Height / 2f), format);
                        else g.DrawString(Text, NowFont, info.FontColor, new PointF(-meassize.Width / 2f, -meassize.Height / 2f), format);
                        g.ResetTransform();
                    }
                }

            }
            catch (Exception ex) { Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex); }
        }
        /// <summary>
        /// GDI+-only version of the anchor draw. It always uses `g` and never `gr`, takes a GDI+
        /// `PointF` as a screen point, and skips the same invalid inputs as the other helpers.
        /// </summary>
        private void DrawGDIStringDirect( string Text, PointF Location, GraphTextGDI info)
        {
            try
            {
                if (ExtensionString.IsNullOrEmpty(Text)) return;
                if (info == null) return;
                if (info.isTextView == false) return;
                if (float.IsNaN(Location.X) || float.IsNaN(Location.Y)) return;
                if (float.IsInfinity(Location.X) || float.IsInfinity(Location.Y)) return;

                // The `PointF` is copied into a WPF `Point` so the alignment code can be shared
                // with the WPF helpers.
                Point NewLocPosi = new Point((float)Location.X, (float)Location.Y);
                float FontSize = info.FontSize;

                if (ExtensionObject.isNaNOrInfinity(FontSize) == true) return;
                if (FontSize == 0) return;

                Font NowFont = new Font(info.FontFamily, FontSize, info.FontStyle);
                SizeF meassize = MeasureStringPixel(Text, NowFont, new StringFormat());

                //Align
                switch (info.XAlign)
                {
                    case TextXAlignments.Center:
                        NewLocPosi.X = NewLocPosi.X - meassize.Width / 2f;
                        break;
                    case TextXAlignments.Right:
                        break;
                    case TextXAlignments.Left:
                        NewLocPosi.X = NewLocPosi.X - (meassize.Width);
                        break;
                }
                switch (info.YAlign)
                {
                    case TextYAlignments.Center:
                        NewLocPosi.Y = NewLocPosi.Y - (meassize.Height) / 2f;
                        break;
                    case TextYAlignments.Top:
                        NewLocPosi.Y = NewLocPosi.Y - (meassize.Height);
                        break;
                    case TextYAlignments.Bottom:
                        break;
                }
                // The quality render option wraps both the plain and the rotated draw. The
                // temp-data reset comes after either branch.
                Var.RenderTempData(g);
                Var.RenderOption(g, RenderTypes.QualityDrawing);

                if (info.Angle == 0) //회전없이 표시
                {
                    g.DrawString(Text, NowFont, info.FontColor, new PointF((float)NewLocPosi.X, (float)NewLocPosi.Y));
                }
                else//회전 표시
                {
                    // Rotation is centred on the measured text box, and `ResetTransform`
                    // afterwards leaves `g` with an identity transform.
                    g.TranslateTransform((float)NewLocPosi.X + meassize.Width / 2f, (float)NewLocPosi.Y + meassize.Height / 2f);
                    g.RotateTransform((float)info.Angle);
                    g.DrawString(Text, NowFont, info.FontColor, new PointF(-meassize.Width / 2f, -meassize.Height / 2f));
                    g.ResetTransform();
                }
                Var.RenderTempResetData(g);
            }
            catch (Exception ex) { Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex); }
        }

        #endregion
        #region **ItemFont현재 Rect에 맞도록 Font 사이즈 계산 Font계산 **
        //width,height

        public Font CalculateStringFullFont(String measstr, String fontName, FontStyle style, Size tsize, double space = 5)
        {
            // Builds an origin-based rectangle from the size, keeping the default font step of 1.
            // Only width and height count for the fit.
            return CalculateStringFullFont(measstr, fontName, style, new Rect(0, 0, tsize.Width, tsize.Height), space);
        }
        /// <summary>
        /// Same as the size overload, but the width and height are given separately.
        /// </summary>
        public Font CalculateStringFullFont(String measstr, String fontName, FontStyle style, double twidth, double theight, double space = 5)
        {
            return CalculateStringFullFont(measstr, fontName, style, new Rect(0, 0, twidth, theight), space);
        }
        /// <summary>
        /// Finds the font size at which `measstr` plus `space` fills the zoomed box, trying sizes
        /// `fontstep`, 2×`fontstep`, and so on. Results are cached per input combination. Null is
        /// returned if an exception is caught before a font is chosen.
        /// </summary>
        public Font CalculateStringFullFont(String measstr, String fontName, FontStyle style, Rect layoutRectangle, double space = 5,float fontstep = 1f)
        {
            Font font = null;
            // Sizes start at one step, not at 0, because a font of size 0 cannot be constructed.
            float startVal = fontstep;
            try
            {
                //Change to NewRect
                RectangleF layoutRectangle2 = AddPointAndZoomSize(layoutRectangle, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY).ToRectangleF();

                // The key joins the string, font name, style, zoomed width and height, space and
                // step. A change of zoom therefore produces a new cache entry rather than reusing
                // an old one.
                string FindKey = measstr + "_" + fontName + "_" + style.ToString() + "_" + layoutRectangle2.Width.ToString() + "_" + layoutRectangle2.Height.ToString() + "_" + space.ToString() + "_" + fontstep.ToString();
                // A cache hit returns the stored `Font` instance itself, so every caller with the
                // same key shares one object.
                if (ALLCalcFont.ContainsKey(FindKey)) return ALLCalcFont[FindKey];
                while (true)
                {
                    font = new Font(fontName, startVal, style);
                    // Each candidate is measured in pixels with no format, matching the
                    // unformatted measurement used by the draw helpers.
                    SizeF measSizeF = MeasureStringPixel(measstr, font, null);
                    bool result = false;
                    // With a GDI+ surface both width and height must fit. Otherwise only width is
                    // tested, so tall text can exceed the box height; height is tested only when
                    // the text measures zero wide (an empty string), so the loop still ends.
                    if(g != null)
                    {
                        result = (measSizeF.Width + space) >= layoutRectangle2.Width || (measSizeF.Height + space) >= layoutRectangle2.Height;
                    }
                    else
                    {
                        result = (measSizeF.Width + space) >= layoutRectangle2.Width || (measSizeF.Width == 0f && (font.Height + space) >= layoutRectangle2.Height);
                    }
                    // The first size that reaches or passes the box decides the result, so the
                    // loop keeps going only while the text still fits.
                    if (result)
                    {
                        // With a GDI+ surface the size steps back one increment to the last size
                        // that fitted. Without it, the first overflowing size is kept. For
                        // example, with step 1, box width 50 and space 5, if size 10 measures 46
                        // wide, the result is 9 on GDI+ and 10 otherwise.
                        float tempv = startVal;
                        if (g != null)
                        {
                            tempv = startVal - fontstep;
                        }
                        // Stepping back from the first size can give 0. That case is raised to 1
                        // so a valid font can still be built.
                        if (tempv == 0f) tempv = 1f;
                        font = new Font(fontName, tempv, style);
                        break;
                    }
                    // The loop has no upper size limit. It ends only when the fit test succeeds or
                    // an exception is caught.
                    startVal += fontstep;

                }
                // Only a completed search is stored. If an exception is caught, nothing is cached
                // and the call is repeated next time.
                ALLCalcFont.Add(FindKey, font);
            }
            catch (Exception ex) { Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, ex); }
            // The caller receives the cached or newly built font. Callers read its `Size`
            // directly, with no null check.
            return font;
        }
        #endregion
    }
}
