/*
 * Measures text, draws images and draws seven-segment digit displays, on the GDI+ Graphics g when
 * it is set and otherwise on the WPF drawing context gr. Measurement and image methods turn
 * logical coordinates into screen coordinates using gData's zoom and origin and the LW/LH and
 * LX/LY factors. Segment drawing relies on segPoints: InitSegement allocates it, and
 * RecalculatePoints fills it from gridWidth, gridHeight and elementWidth. Draw7Segment draws one
 * cell from those polygons. Draw7ArraySegment lays out a row of cells and calls Draw7Segment for
 * each digit, and the Draw7ArraySegmentAuto overloads work out the cell count for it. Every method
 * catches its own exceptions and passes them to Exception together with the method name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace sydetro.Type
{
    /// <summary> 엠브로이드 컨트롤 Paint에 대한 EventArgs 담당 클래스 </summary>
    public partial class ItemPaintArgs : EventArgs
    {
        #region [==========Init==========]

        #region [==========Segment 초기화 설정==========]
        /// <summary>
        /// segPoints is sized GridCount + 1, so it holds seven polygons, indexed 0 to 6, one for
        /// each bar of a digit.
        /// </summary>
        const int GridCount = 6;										// Grid 갯수
        #endregion

        #region [==========함수==========]

        /// <summary>Graphics(GDI) or GraphicsMedia(WPF)에 따라 출력 문자열을 구합니다 </summary>
        /// <param name="s">기준 문자열</param>
        /// <param name="font">폰트</param>
        /// <param name="format">System.Drawing.StringFormat</param>
        /// <returns></returns>
        public SizeF MeasureString(string s, Font font, StringFormat format = null)
        {
            // Starts as an empty size, so any exception thrown before the final assignment makes
            // the method return 0 x 0. A null s fails at the Contains call and also returns 0 x 0.
            System.Windows.Size valSiz = new System.Windows.Size();
            try
            {
                // The GDI branch measures with g and converts the pixel result to logical units.
                // The other branch measures glyph runs through TransGDiFont and uses
                // FontWidth/FontHeight without any zoom conversion.
                if (g != null)
                {
                    // The default format is typographic and centred, and it counts trailing
                    // spaces, so text ending in spaces still measures wider than the text without
                    // them.
                    if (format == null)
                    {
                        format = new StringFormat(StringFormat.GenericTypographic)
                        {
                            Alignment = StringAlignment.Center,
                            FormatFlags =
                            StringFormatFlags.MeasureTrailingSpaces |
                            StringFormatFlags.NoClip
                        };
                    }
                    int nCount = 0;
                    string nVal = "";
                    // Only "\r\n" counts as a line break here. A string with a bare "\n" is
                    // measured as a single line.
                    if (s.Contains("\r\n"))
                    {
                        // The line count is GetCharCount of "\r\n" plus one. It sets the height,
                        // while the width comes from measuring each split line.
                        nCount = (s.GetCharCount("\r\n")) + 1;
                        string[] strLine = s.Split("\r\n");
                        // Starts at double.MinValue so that the first measured line always
                        // replaces it. Split always returns at least one element, so it never
                        // stays at that value.
                        double Width = double.MinValue;
                        for (int i = 0; i < strLine.Length; i++)
                        {
                            // A zero layout size leaves GDI+ free to measure each line at its
                            // full, unwrapped width.
                            SizeF strSiz = g.MeasureString(strLine[i], font, new SizeF(0, 0), format);
                            Width = Math.Max(Width, strSiz.Width);
                        }
                        // Pixels are divided by zoom and multiplied by LW/LH to get logical units.
                        // For example, a widest line of 80 px with ZoomX 2 and LW 1 gives a width
                        // of 40. Height is font.Height times the line count, converted the same
                        // way.
                        valSiz = new System.Windows.Size(((Width / gData.ZoomX) * LW), (font.Height * nCount / gData.ZoomY) * LH);
                    }
                    else
                    {
                        nVal = s;
                        nCount = 1;
                        // The single-line case uses the same conversion with a line count of 1. A
                        // 30 px wide string at ZoomX 3 and LW 1 measures 10 units wide.
                        valSiz = new System.Windows.Size(((g.MeasureString(nVal, font, new SizeF(0, 0), format).Width / gData.ZoomX) * LW), (font.Height * nCount / gData.ZoomY) * LH);
                    }
                }
                else
                {
                    // The glyph-run path measures every line with TransGDiFont and keeps the
                    // widest FontWidth.
                    if (s.Contains("\r\n"))
                    {
                        string[] strLine = s.Split("\r\n");
                        double Width = double.MinValue;
                        double totalHeight = 0;
                        GlyphRunExtendInfo LabelInfo = null;
                        for (int i = 0; i < strLine.Length; i++)
                        {
                            string strVal = strLine[i];
                            LabelInfo = TransGDiFont(strVal, font);
                            Width = Math.Max(LabelInfo.FontWidth, Width);
                        }
                        if (LabelInfo != null)
                        {
                            // The total height is the last line's FontHeight times the number of
                            // lines. This assumes every line has the same height, which holds when
                            // they share one font.
                            totalHeight = (LabelInfo.FontHeight) * strLine.Length;
                        }
                        valSiz = new System.Windows.Size(Width, totalHeight);
                    }
                    else
                    {
                        var LabelInfo = TransGDiFont(s, font);
                        valSiz = new System.Windows.Size(LabelInfo.FontWidth, LabelInfo.FontHeight);
                    }
                }
            }
            catch (Exception Ex)
            {
                // Errors are reported with the method name, not rethrown, so callers always get a
                // size back.
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, Ex);
            }
            // The System.Windows.Size is converted to the System.Drawing SizeF that callers
            // expect.
            return valSiz.ToSizeF();
        }

        /// <summary>Graphics(GDI) or GraphicsMedia(WPF)에 따라 출력 문자열을 구합니다 </summary>
        /// <param name="s">기준 문자열</param>
        /// <param name="font">폰트</param>
        /// <param name="format">System.Drawing.StringFormat</param>
        /// <returns></returns>
        public SizeF MeasureStringPixel(string s, Font font, StringFormat format = null)
        {
            // Same flow as MeasureString, but the GDI branch returns raw pixels with no zoom or
            // LW/LH conversion. Use this overload when the caller works in screen units.
            System.Windows.Size valSiz = new System.Windows.Size();
            try
            {
                if (g != null)
                {
                    if (format == null)
                    {
                        format = new StringFormat(StringFormat.GenericTypographic)
                        {
                            Alignment = StringAlignment.Center,
                            FormatFlags =
                            StringFormatFlags.MeasureTrailingSpaces |
                            StringFormatFlags.NoClip
                        };
                    }
                    int nCount = 0;
                    string nVal = "";
                    if (s.Contains("\r\n"))
                    {
                        nCount = (s.GetCharCount("\r\n")) + 1;
                        string[] strLine = s.Split("\r\n");
                        double Width = double.MinValue;
                        for (int i = 0; i < strLine.Length; i++)
                        {
                            SizeF strSiz = g.MeasureString(strLine[i], font, new SizeF(0, 0), format);
                            Width = Math.Max(Width, strSiz.Width);
                        }
                        // The width is the widest line in pixels, and the height is font.Height
                        // times the line count, with no division by zoom.
                        valSiz = new System.Windows.Size(Width, (font.Height * nCount));
                    }
                    else
                    {
                        nVal = s;
                        nCount = 1;
                        // Single line in pixels: the measured width and one font.Height.
                        valSiz = new System.Windows.Size((g.MeasureString(nVal, font, new SizeF(0, 0), format).Width), (font.Height * nCount));
                    }
                }
                else
                {
                    // The glyph-run branch is the same as in MeasureString, because that path
                    // applies no zoom in either method.
                    if (s.Contains("\r\n"))
                    {
                        string[] strLine = s.Split("\r\n");
                        double Width = double.MinValue;
                        double totalHeight = 0;
                        GlyphRunExtendInfo LabelInfo = null;
                        for (int i = 0; i < strLine.Length; i++)
                        {
                            string strVal = strLine[i];
                            LabelInfo = TransGDiFont(strVal, font);
                            Width = Math.Max(LabelInfo.FontWidth, Width);
                        }
                        if (LabelInfo != null)
                        {
                            // The height is the last line's FontHeight times the number of split
                            // lines.
                            totalHeight = (LabelInfo.FontHeight) * strLine.Length;
                        }
                        valSiz = new System.Windows.Size(Width, totalHeight);
                    }
                    else
                    {
                        var LabelInfo = TransGDiFont(s, font);
                        valSiz = new System.Windows.Size(LabelInfo.FontWidth, LabelInfo.FontHeight);
                    }
                }
            }
            catch (Exception Ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, Ex);
            }
            return valSiz.ToSizeF();
        }

        /// <summary>WPF Module 한개</summary>
        /// <param name="s"></param>
        /// <param name="brush"></param>
        /// <param name="fnt"></param>
        /// <param name="pos"></param>
        private void CoreMultiLinWPF(string s, Brush brush, Font fnt, System.Windows.Point pos, BD_HAlign Halign)
        {
            try
            {
                // Each "\r\n"-separated line is measured first and drawn afterwards, because
                // alignment needs the widest line before any line is placed.
                string[] strLines = s.Split("\r\n");
                List<GlyphRunExtendInfo> strLabelList = new List<GlyphRunExtendInfo>();
                double strOffset = 0;

                // Width ends up as the largest FontWidth. It is the block width that every line is
                // aligned within.
                double Width = double.MinValue;
                for (int i = 0; i < strLines.Length; i++)
                {
                    GlyphRunExtendInfo LabelInfo = TransGDiFont(strLines[i], fnt);
                    Width = Math.Max(Width, LabelInfo.FontWidth);

                    strLabelList.Add(LabelInfo);
                }

                for (int i = 0; i < strLabelList.Count; i++)
                {
                    GlyphRunExtendInfo labelInfo = strLabelList[i];
                    double calXPoint = pos.X;
                    // Lines are aligned within the widest line, not within an outer box. For
                    // example, with widest 100 and a line of 60, Center shifts that line by 20 and
                    // Right shifts it by 40. Left and any other value draw at pos.X.
                    switch (Halign)
                    {
                        case BD_HAlign.Left:
                            break;
                        case BD_HAlign.Center:
                            double diff = Width - labelInfo.FontWidth;
                            // diff is never negative, since Width is the maximum. The check only
                            // skips the zero case.
                            if (diff > 0)
                            {
                                calXPoint += (diff) / 2.0;
                            }
                            break;
                        case BD_HAlign.Right:
                            double diff1 = Width - labelInfo.FontWidth;
                            if (diff1 > 0)
                            {
                                calXPoint += diff1;
                            }
                            break;
                        default:
                            break;
                    }

                    // The position is passed to gr as it is, so pos must already be in
                    // drawing-context units.
                    gr.DrawText(labelInfo, brush.ToMediaBrush(), new System.Windows.Point(calXPoint, pos.Y + strOffset));
                    // Lines are stacked by each line's own FontHeight, so lines of different
                    // heights do not overlap.
                    strOffset += labelInfo.FontHeight;
                }
            }
            catch (Exception Ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        /// <summary>
        /// 'Y'축이 상단좌측
        /// </summary>
        /// <param name="image"></param>
        /// <param name="rect"></param>
        /// <param name="TitleImageisGray"></param>
        public void DrawImage(Image image, Rect rect, bool TitleImageisGray = false)
        {
            // A null image draws nothing and does not report an error.
            if (image == null) return;

            // AddPointAndZoomSize turns the logical rect into a screen rect using gData's origin
            // and zoom.
            var destRect = AddPointAndZoomSize(rect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
            // When CheckVisibleScreenLine is set, rects outside the visible screen area are
            // skipped before any drawing work.
            if (CheckVisibleScreenLine)
            {
                if (!isVisibleScreenRect(destRect)) return;
            }

            // Zero or negative sizes are skipped, so an empty rect never reaches the draw calls.
            if (destRect.Width > 0 && destRect.Height > 0)
            {
                try
                {
                    // CheckRotate runs before either draw path and receives the same screen rect.
                    CheckRotate(destRect);
                    if (gr != null)
                    {
                        // On the WPF path the image is converted with ToBitmapSource, and the gray
                        // option is not applied there.
                        gr.DrawImage(image.ToBitmapSource(), destRect);
                    }
                    else
                    {
                        if (TitleImageisGray)
                        {
                            ImageAttributes imattri = new ImageAttributes();
                            // The rows weight red, green and blue by 0.3, 0.59 and 0.11 into all
                            // three output channels. This is the common luminance weighting, and
                            // it turns the image gray.
                            ColorMatrix curMatrix = new ColorMatrix(new float[][]
                            {
                                new float[]{0.3f,0.3f,0.3f,0,0},
                                new float[]{0.59f,0.59f,0.59f,0,0},
                                new float[]{0.11f,0.11f,0.11f,0,0},
                                new float[]{0,0,0,1,0},
                                new float[]{0,0,0,0,1f}
                            });
                            // Matrix33 scales alpha, so 0.5 also draws the gray image at half
                            // opacity.
                            curMatrix.Matrix33 = 0.5f;
                            imattri.SetColorMatrix(curMatrix);

                            // GDI+ treats three points as the upper-left, upper-right and
                            // lower-left corners of a parallelogram. This overload draws the whole
                            // source image scaled into destRect with the gray attributes.
                            g.DrawImage(image, new PointF[] {

                                destRect.ToLeftTopPoint().ToPointF(),
                                destRect.ToRightTopPoint().ToPointF(),
                                destRect.ToLeftDownPoint().ToPointF()
                            },
                            new RectangleF(0, 0, image.Width, image.Height),
                            GraphicsUnit.Pixel,
                            imattri
                            );
                        }
                        else
                        {
                            // The plain GDI draw scales the image to fill destRect.
                            g.DrawImage(image, destRect.ToRectangleF());
                        }
                    }
                }
                catch (Exception Ex)
                {
                    Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, Ex);
                }
            }
        }

        /// <summary>'Y'축이 상단우측</summary>
        /// <param name="image"></param>
        /// <param name="destRect"></param>
        /// <param name="srcRect"></param>
        /// <param name="srcUnit"></param>
        public void DrawImage(Image image, Rect destRect, Rect srcRect, GraphicsUnit srcUnit)
        {
            try
            {
                // The null check sits inside the try block, but it returns before any conversion,
                // just like the first overload.
                if (image == null) return;

                // Only the destination is converted to screen units. srcRect is passed unchanged
                // and is read in srcUnit units of the image.
                Rect calDestRect = AddPointAndZoomSize(destRect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine)
                {
                    if (!isVisibleScreenRect(calDestRect)) return;
                }
                if (gr != null)
                {
                }
                else
                {
                    // The source rect picks a region of the image, and GDI+ scales that region
                    // into the converted destination.
                    g.DrawImage(image, calDestRect.ToRectangleF(), srcRect.ToRectangleF(), srcUnit);
                }
            }
            catch (Exception Ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, Ex);
            }
        }
        /// <summary>
        /// Same as the Image overload, typed for Bitmap.
        /// </summary>
        public void DrawImage(Bitmap image, Rect destRect, Rect srcRect, GraphicsUnit srcUnit)
        {
            try
            {
                if (image == null) return;
                // The destination is converted with gData's origin and zoom, and hidden rects are
                // skipped when CheckVisibleScreenLine is set.
                Rect calDestRect = AddPointAndZoomSize(destRect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
                if (CheckVisibleScreenLine)
                {
                    if (!isVisibleScreenRect(calDestRect)) return;
                }
                if (gr != null)
                {
                }
                else
                {
                    // srcRect is passed unchanged in srcUnit units, so the caller picks the bitmap
                    // region in its own coordinates.
                    g.DrawImage(image, calDestRect.ToRectangleF(), srcRect.ToRectangleF(), srcUnit);
                }
            }
            catch (Exception Ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, Ex);
            }
        }
        /// <summary>
        /// 외부계산으로 기본 Segemet초기화
        /// </summary>
        private void InitSegement()
        {
            // Allocates GridCount + 1 rows of six points each. Every segment is a hexagon, and
            // RecalculatePoints writes all 42 points.
            segPoints = new System.Drawing.Point[GridCount + 1][];
            for (int i = 0; i <= GridCount; i++)
                segPoints[i] = new System.Drawing.Point[6];

            // The points are filled at once, so gridWidth, gridHeight and elementWidth must be set
            // before InitSegement runs.
            RecalculatePoints();
        }
        /// <summary>
        /// 외부계산으로 기본 Segemet초기화
        /// </summary>
        public int Segement_ElementWidth
        {
            // Exposes the bar thickness that RecalculatePoints builds the polygons from.
            get { return elementWidth; }
            set
            {
                elementWidth = value;
                // Setting the width rebuilds the polygons at once. If InitSegement has not run
                // yet, segPoints is null, and the resulting exception is caught and reported by
                // RecalculatePoints.
                RecalculatePoints();
            }
        }
        /// <summary>
        /// 외부계산으로 기본 Segemet초기화
        /// </summary>
        private void RecalculatePoints()
        {
            try
            {
                // Both halves use integer division, so odd sizes round down. An elementWidth of 5
                // gives a halfWidth of 2.
                int halfHeight = gridHeight / 2;
                int halfWidth = elementWidth / 2;

                int i = 0;

                // Row 0 is the top bar. With elementWidth 4 and gridWidth 20 its points are (5,0),
                // (15,0), (17,2), (15,4), (5,4) and (3,2), a hexagon 4 units thick with pointed
                // ends.
                segPoints[i][0].X = elementWidth + 1;
                segPoints[i][0].Y = 0;

                segPoints[i][1].X = gridWidth - elementWidth - 1;
                segPoints[i][1].Y = 0;

                segPoints[i][2].X = gridWidth - halfWidth - 1;
                segPoints[i][2].Y = halfWidth;

                segPoints[i][3].X = gridWidth - elementWidth - 1;
                segPoints[i][3].Y = elementWidth;

                segPoints[i][4].X = elementWidth + 1;
                segPoints[i][4].Y = elementWidth;

                segPoints[i][5].X = halfWidth + 1;
                segPoints[i][5].Y = halfWidth;

                i++;

                // Row 1 is the upper-left vertical bar. It runs from just below the top bar down
                // to halfHeight - 1 along the left edge.
                segPoints[i][0].X = 0;
                segPoints[i][0].Y = elementWidth + 1;

                segPoints[i][1].X = halfWidth;
                segPoints[i][1].Y = halfWidth + 1;

                segPoints[i][2].X = elementWidth;
                segPoints[i][2].Y = elementWidth + 1;

                segPoints[i][3].X = elementWidth;
                segPoints[i][3].Y = halfHeight - halfWidth - 1;

                // The fixed offsets 4 (and 5 in row 3) are constant grid units and do not scale
                // with elementWidth.
                segPoints[i][4].X = 4;
                segPoints[i][4].Y = halfHeight - 1;

                segPoints[i][5].X = 0;
                segPoints[i][5].Y = halfHeight - 1;

                i++;

                // Row 2 is the upper-right vertical bar. It mirrors row 1 against gridWidth.
                segPoints[i][0].X = gridWidth - elementWidth;
                segPoints[i][0].Y = elementWidth + 1;

                segPoints[i][1].X = gridWidth - halfWidth;
                segPoints[i][1].Y = halfWidth + 1;

                segPoints[i][2].X = gridWidth;
                segPoints[i][2].Y = elementWidth + 1;

                segPoints[i][3].X = gridWidth;
                segPoints[i][3].Y = halfHeight - 1;

                segPoints[i][4].X = gridWidth - 4;
                segPoints[i][4].Y = halfHeight - 1;

                segPoints[i][5].X = gridWidth - elementWidth;
                segPoints[i][5].Y = halfHeight - halfWidth - 1;

                i++;

                // Row 3 is the middle bar, centred on halfHeight with thickness elementWidth, from
                // halfHeight - halfWidth to halfHeight + halfWidth.
                segPoints[i][0].X = elementWidth + 1;
                segPoints[i][0].Y = halfHeight - halfWidth;

                segPoints[i][1].X = gridWidth - elementWidth - 1;
                segPoints[i][1].Y = halfHeight - halfWidth;

                segPoints[i][2].X = (gridWidth - 5);
                segPoints[i][2].Y = halfHeight;

                segPoints[i][3].X = gridWidth - elementWidth - 1;
                segPoints[i][3].Y = halfHeight + halfWidth;

                segPoints[i][4].X = elementWidth + 1;
                segPoints[i][4].Y = halfHeight + halfWidth;

                segPoints[i][5].X = 5;
                segPoints[i][5].Y = halfHeight;
                i++;

                // Row 4 is the lower-left vertical bar. It runs from halfHeight + 1 down to
                // gridHeight - elementWidth - 1.
                segPoints[i][0].X = 0;
                segPoints[i][0].Y = halfHeight + 1;

                segPoints[i][1].X = 4;
                segPoints[i][1].Y = halfHeight + 1;

                segPoints[i][2].X = elementWidth;
                segPoints[i][2].Y = halfHeight + halfWidth + 1;

                segPoints[i][3].X = elementWidth;
                segPoints[i][3].Y = gridHeight - elementWidth - 1;

                segPoints[i][4].X = halfWidth;
                segPoints[i][4].Y = gridHeight - halfWidth - 1;

                segPoints[i][5].X = 0;
                segPoints[i][5].Y = gridHeight - elementWidth - 1;

                i++;

                // Row 5 is the lower-right vertical bar. It mirrors row 4 against gridWidth.
                segPoints[i][0].X = gridWidth - elementWidth;
                segPoints[i][0].Y = halfHeight + halfWidth + 1;

                segPoints[i][1].X = gridWidth - 4;
                segPoints[i][1].Y = halfHeight + 1;

                segPoints[i][2].X = gridWidth;
                segPoints[i][2].Y = halfHeight + 1;

                segPoints[i][3].X = gridWidth;
                segPoints[i][3].Y = gridHeight - elementWidth - 1;

                segPoints[i][4].X = gridWidth - halfWidth;
                segPoints[i][4].Y = gridHeight - halfWidth - 1;

                segPoints[i][5].X = gridWidth - elementWidth;
                segPoints[i][5].Y = gridHeight - elementWidth - 1;

                i++;

                // Row 6 is the bottom bar. It mirrors row 0 vertically, from gridHeight -
                // elementWidth down to gridHeight.
                segPoints[i][0].X = elementWidth + 1;
                segPoints[i][0].Y = gridHeight - elementWidth;

                segPoints[i][1].X = gridWidth - elementWidth - 1;
                segPoints[i][1].Y = gridHeight - elementWidth;

                segPoints[i][2].X = gridWidth - halfWidth - 1;
                segPoints[i][2].Y = gridHeight - halfWidth;

                segPoints[i][3].X = gridWidth - elementWidth - 1;
                segPoints[i][3].Y = gridHeight;

                segPoints[i][4].X = elementWidth + 1;
                segPoints[i][4].Y = gridHeight;

                segPoints[i][5].X = halfWidth + 1;
                segPoints[i][5].Y = gridHeight - halfWidth;
            }
            catch (Exception Ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        /// <summary>
        /// 특정위치에 원하는 숫자일때 해당 구조로 출력
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="Value"></param>
        public void Draw7Segment(System.Windows.Rect rect, string Value, Color colorBackground, Color colorDark, Color colorLight, bool showDot, bool dotOn, System.Windows.Rect? ClipArea = null, bool isRectCalCul = true)
        {
            try
            {
                System.Windows.Rect destRect = new System.Windows.Rect();
                System.Windows.Rect destClipArea = new System.Windows.Rect();

                // With isRectCalCul true, rect and ClipArea are logical and are converted here.
                // With false, both must already be in screen units.
                if (isRectCalCul)
                {
                    // Screen X = X * ZoomX * LW + gData.Rectangle.Left + LX. For example, X 10
                    // with ZoomX 2, LW 1, Left 5 and LX 0 gives 25. Width and height are only
                    // scaled.
                    destRect = new System.Windows.Rect(rect.X * gData.ZoomX * LW + gData.Rectangle.Left + LX, rect.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY, rect.Width * gData.ZoomX * LW, rect.Height * gData.ZoomY * LH);
                    if (ClipArea != null)
                    {
                        destClipArea = new System.Windows.Rect(ClipArea.Value.X * gData.ZoomX * LW + gData.Rectangle.Left + LX, ClipArea.Value.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY, ClipArea.Value.Width * gData.ZoomX * LW, ClipArea.Value.Height * gData.ZoomY * LH);
                    }
                }
                else
                {
                    // Used when Draw7ArraySegment passes cells it has already converted, so no
                    // zoom is applied twice.
                    destRect = rect;
                    if (ClipArea != null) destClipArea = ClipArea.Value;
                }

                // valSeg is a bit mask: bit k lights polygon segPoints[k]. It stays 0, with every
                // bar in the dark colour, for a null Value, for unmatched characters, and when a
                // lookup throws.
                int valSeg = 0;
                valSeg = 0;
                if (Value != null)
                {
                    bool isChk = false;
                    try
                    {

                        // Values that isNumber accepts are mapped through the digit table. Only
                        // the cases that set isChk skip the character lookup below.
                        if (Value.isNumber())
                        {
                            if (Value == "-")
                            {
                            }
                            else if (Value == "+")
                            {
                                valSeg = 119;
                                isChk = true;
                            }
                            else
                            {
                                // Numbers are clamped to 0 to 9, so a value of 12 draws as 9 and a
                                // value of -3 draws as 0.
                                int j = Value.ToInteger();

                                if (j > 9) j = 9;
                                if (j < 0) j = 0;
                                switch (j)
                                {
                                    case 0:
                                        valSeg = 119;
                                        break;
                                    case 1:
                                        valSeg = 36;
                                        break;
                                    case 2:
                                        valSeg = 93;
                                        break;
                                    case 3:
                                        valSeg = 109;
                                        break;
                                    case 4:
                                        valSeg = 46;
                                        break;
                                    case 5:
                                        valSeg = 107;
                                        break;
                                    case 6:
                                        valSeg = 123;
                                        break;
                                    case 7:
                                        valSeg = 37;
                                        break;
                                    case 8:
                                        valSeg = 127;
                                        break;
                                    case 9:
                                        valSeg = 111;
                                        break;
                                }
                                isChk = true;
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, Ex);
                    }

                    // Anything the numeric path did not handle is looked up by its first
                    // character, case-insensitively.
                    if (!isChk)
                    {
                        try
                        {
                            string nVal = Value;
                            // An empty string throws here when indexed. The exception is caught
                            // and valSeg stays 0. Letters with empty cases also leave it at 0.
                            switch (nVal.ToLower()[0])
                            {
                                case 'a':
                                    valSeg = 63;
                                    break;
                                case 'b':
                                    valSeg = 122;
                                    break;
                                case 'c':
                                    valSeg = 83;
                                    break;
                                case 'd':
                                    valSeg = 124;
                                    break;
                                case 'e':
                                    valSeg = 91;
                                    break;
                                case 'f':
                                    valSeg = 27;
                                    break;
                                case 'g':
                                    valSeg = 115;
                                    break;
                                case 'h':
                                    valSeg = 62;
                                    break;
                                case 'i':
                                    break;
                                case 'j':
                                    valSeg = 116;
                                    break;
                                case 'k':
                                    break;
                                case 'l':
                                    valSeg = 82;
                                    break;
                                case 'm':
                                    break;
                                case 'n':
                                    valSeg = 56;
                                    break;
                                case 'o':
                                    valSeg = 120;
                                    break;
                                case 'p':
                                    valSeg = 31;
                                    break;
                                case 'q':
                                    valSeg = 47;
                                    break;
                                case 'r':
                                    valSeg = 24;
                                    break;
                                case 's':
                                    break;
                                case 't':
                                    valSeg = 90;
                                    break;
                                case 'u':
                                    valSeg = 118;
                                    break;
                                case 'v':
                                    break;
                                case 'w':
                                    break;
                                case 'x':
                                    break;
                                case 'y':
                                    valSeg = 110;
                                    break;
                                case '-':
                                    valSeg = 8;
                                    break;
                                case '=':
                                    valSeg = 72;
                                    break;
                            }
                        }
                        catch (Exception Ex)
                        {
                            Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, Ex);
                        }
                    }
                }

                // From here on only the bit mask decides which bars get the light colour.
                int segment = valSeg;
                if (g != null)
                {
                    Brush segBrush = new SolidBrush(colorLight); // segmenet에 체크된 상황에 색생(밝은)
                    Brush segBrushDim = new SolidBrush(colorDark); // segmenet에 체크되지 않은 상황에 색생(어두운)

                    float boarder = 0;
                    float dotSize = 0;
                    // When showDot is set, the grid gains 10 extra units on the right to hold the
                    // dot.
                    if (showDot) dotSize = 10;

                    // Segment polygons live in grid units: gridWidth (+ dotSize) wide and
                    // gridHeight high.
                    RectangleF srcRect = new RectangleF(0, 0, gridWidth + dotSize, gridHeight); //Rectangle of drawing area
                    RectangleF dstRect = new RectangleF((float)destRect.X + boarder,
                                                    (float)destRect.Y + boarder,
                                                    (float)destRect.Width - boarder,
                                                    (float)destRect.Height - boarder);                //Rectangle of border area

                    GraphicsContainer container;
                    // BeginContainer maps srcRect onto dstRect, so grid-unit polygons are scaled
                    // into the screen rect. The shear of (0,0) leaves the matrix as identity
                    // inside the container.
                    Matrix shearMat = new Matrix();

                    // Save the default graphics container
                    container = g.BeginContainer(dstRect, srcRect, GraphicsUnit.Pixel);

                    // Create the shear matrix
                    shearMat.Shear(0, 0);

                    // Transformation and draw here!
                    g.Transform = shearMat;
                    // These settings are made inside the container, so EndContainer restores the
                    // caller's smoothing and transform.
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.PixelOffsetMode = PixelOffsetMode.Default;

                    // The background fills the whole grid area, dot column included, before any
                    // bar is drawn.
                    g.FillRectangle(new SolidBrush(colorBackground), srcRect);

                    // Each mask bit picks the brush for the polygon with the same index: 0x01
                    // selects row 0, and so on up to 0x40 for row 6.
                    g.FillPolygon(((segment & 0x01) == 0x01 ? segBrush : segBrushDim), segPoints[0]);
                    g.FillPolygon(((segment & 0x02) == 0x02 ? segBrush : segBrushDim), segPoints[1]);
                    g.FillPolygon(((segment & 0x04) == 0x04 ? segBrush : segBrushDim), segPoints[2]);
                    g.FillPolygon(((segment & 0x08) == 0x08 ? segBrush : segBrushDim), segPoints[3]);
                    g.FillPolygon(((segment & 0x10) == 0x10 ? segBrush : segBrushDim), segPoints[4]);
                    g.FillPolygon(((segment & 0x20) == 0x20 ? segBrush : segBrushDim), segPoints[5]);
                    g.FillPolygon(((segment & 0x40) == 0x40 ? segBrush : segBrushDim), segPoints[6]);
                    // The dot sits just right of the grid at the bottom, sized elementWidth, and
                    // is lit only when dotOn is set.
                    if (showDot) g.FillEllipse(dotOn ? segBrush : segBrushDim, gridWidth - 1, gridHeight - elementWidth + 1, elementWidth, elementWidth);

                    // Restore the previous graphics
                    g.EndContainer(container);
                }
                else if (gr != null)
                {
                    // WPF로 적용
                    System.Windows.Media.Brush segBrush = colorLight.ToSolidColorBrush(); // segmenet에 체크된 상황에 색생(밝은)
                    // On the WPF path the same light and dark colours are converted to media
                    // brushes.
                    System.Windows.Media.Brush segBrushDim = colorDark.ToSolidColorBrush(); // segmenet에 체크되지 않은 상황에 색생(어두운)

                    double boarder = 0;
                    double dotSize = 0;
                    // A dot adds 10 grid units of width, which matches the GDI branch.
                    if (showDot) dotSize = 10;

                    // The grid rectangle that the scale below maps onto destRect.
                    Rect destSrcRect = new Rect(0, 0, gridWidth + dotSize, gridHeight); //Rectangle of drawing area
                    Rect destDstRect = destRect;                                        //Rectangle of border area

                    // Scale uses destRect, which is in screen units whether or not isRectCalCul
                    // converted it, so the grid maps onto it one to one like the translate.
                    double ScaleX = destRect.Width / destSrcRect.Width;
                    double ScaleY = destRect.Height / destSrcRect.Height;
                    // The clip is widened by one unit on every side. Pushing it first means it is
                    // popped last.
                    if(ClipArea != null)
                    {
                        // Rect의 간혹 면이 겹쳐서 과도 현상이 있음 
                        gr.PushClip(new System.Windows.Media.RectangleGeometry(new Rect((float)((destClipArea.X - 1)),
                                                                                        (float)((destClipArea.Y - 1)),
                                                                                        (float)((destClipArea.Width + 2)),
                                                                                        (float)((destClipArea.Height + 2)))));
                    }

                    // This local g is a TransformGroup and hides the Graphics field g inside this
                    // block.
                    System.Windows.Media.TransformGroup g = new System.Windows.Media.TransformGroup();
                    // The background is drawn in screen units before the transform is pushed.
                    gr.DrawRectangle(colorBackground.ToSolidColorBrush(), null, destRect);
                    // Children apply in order, scale first and then translate. A grid point (x,y)
                    // therefore lands at (x*ScaleX + destRect.X, y*ScaleY + destRect.Y).
                    g.Children.Add(new System.Windows.Media.ScaleTransform(ScaleX, ScaleY)); // X,Y 축 Scale 값
                    g.Children.Add(new System.Windows.Media.TranslateTransform(destRect.X, destRect.Y)); // padding을 위한 변수( Top, Left )
                    // Every bar drawn until the matching Pop is in grid units.
                    gr.PushTransform(g);
                    // Same bit-to-row mapping as the GDI branch. The Point[] rows are converted to
                    // float points for Geometry_Polygon.
                    gr.DrawGeometry(((segment & 0x01) == 0x01 ? segBrush : segBrushDim),
                                    null,
                                    Geometry_Polygon(segPoints[0].ToPointsF())
                                    );
                    gr.DrawGeometry(((segment & 0x02) == 0x02 ? segBrush : segBrushDim),
                                    null,
                                    Geometry_Polygon(segPoints[1].ToPointsF())
                                    );
                    gr.DrawGeometry(((segment & 0x04) == 0x04 ? segBrush : segBrushDim),
                                    null,
                                    Geometry_Polygon(segPoints[2].ToPointsF())
                                    );
                    gr.DrawGeometry(((segment & 0x08) == 0x08 ? segBrush : segBrushDim),
                                    null,
                                    Geometry_Polygon(segPoints[3].ToPointsF())
                                    );
                    gr.DrawGeometry(((segment & 0x10) == 0x10 ? segBrush : segBrushDim),
                                    null,
                                    Geometry_Polygon(segPoints[4].ToPointsF())
                                    );
                    gr.DrawGeometry(((segment & 0x20) == 0x20 ? segBrush : segBrushDim),
                                    null,
                                    Geometry_Polygon(segPoints[5].ToPointsF())
                                    );
                    gr.DrawGeometry(((segment & 0x40) == 0x40 ? segBrush : segBrushDim),
                                    null,
                                    Geometry_Polygon(segPoints[6].ToPointsF())
                                    );

                    // The WPF dot is centred 5 units right of gridWidth and placed near the
                    // bottom. Its radius is elementWidth / 2, computed with integer division.
                    if (showDot)
                    {
                        double radis = elementWidth / 2;
                        gr.DrawEllipse(dotOn ? segBrush : segBrushDim, null, new System.Windows.Point(gridWidth + 5, (gridHeight - elementWidth + 5)), radis, radis);
                    }

                    // Pops the transform first and then, when one was pushed, the clip. This is
                    // the reverse of the push order.
                    gr.Pop();
                    if (ClipArea != null) gr.Pop();
                }

            }
            catch (Exception Ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        public void Draw7ArraySegment(System.Windows.Rect rect, string Value, int Count, Color colorBackground, Color colorDark, Color colorLight, double Margin = 2, double DotSize = 10, bool dotOn = true, System.Windows.Rect? ClipArea = null)
        {
            try
            {
                // The logical rect is converted once for the whole row. Cells are then laid out in
                // screen units.
                System.Windows.Rect destRect = new System.Windows.Rect(rect.X * gData.ZoomX * LW + gData.Rectangle.Left + LX, rect.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY, rect.Width * gData.ZoomX * LW, rect.Height * gData.ZoomY * LH);
                if (CheckVisibleScreenLine)
                {
                    if (!isVisibleScreenRect(destRect)) return;
                }

                // A '.' in the value adds one extra cell for the point, beyond Count digit cells.
                bool IsChk = Value.Contains('.');
                int extraCount = 0;
                if (IsChk) extraCount = 1;

                // On the GDI path the dot width is scaled by ZoomX and LW. Otherwise DotSize is
                // used as given.
                float dotSize = 0;
                if (g == null)
                {
                    dotSize = (float)DotSize;
                }
                else
                {
                    dotSize = (float)(DotSize * gData.ZoomX * LW);
                }
                // The margin between cells is always scaled to screen units.
                float Margin1 = (float)(Margin * gData.ZoomX * LW);
                float MaxMargin = 0;
                // Margins: with a point there are Count margins, because Count + 1 cells are
                // drawn. Without one there are Count - 1. A single cell gets none.
                if (Count > 1)
                {
                    if (IsChk) MaxMargin = Margin1 * Count; else MaxMargin = Margin1 * (Count - 1);
                }
                else
                {
                    MaxMargin = 0;
                }

                // For example, width 100 at zoom 1, DotSize 10, Margin 2, Count 3 with a point
                // gives (100 - 10 - 6) / 3 = 28 per digit cell. "12.5" then lands at X 0, 30, 60
                // (the dot, 10 wide) and 72, ending exactly at 100.
                float width = (float)((destRect.Width - dotSize - MaxMargin) / (float)(Count));

                // If margins and dot leave no room, nothing is drawn.
                if (width <= 0) return;
                double Offset = destRect.X;
                // Commas are removed after the point check, so "1,234.5" is drawn as "1234.5".
                Value = Value.ReplaceEx(",", "");

                if (g != null)
                {
                    // On GDI the clip is converted and set once for the whole row, and reset after
                    // the loop.
                    if (ClipArea != null)
                    {
                        System.Windows.Rect destClip = new System.Windows.Rect(ClipArea.Value.X * gData.ZoomX * LW + gData.Rectangle.Left + LX, ClipArea.Value.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY, ClipArea.Value.Width * gData.ZoomX * LW, ClipArea.Value.Height * gData.ZoomY * LH);
                        g.SetClip(destClip.ToRectangleF());
                    }
                }

                // Cell positions beyond the value's length draw '0', so a short string is padded
                // with trailing zeros.
                for (int idx = 0; idx < (Count + extraCount); idx++)
                {
                    char value = '0';
                    bool isPoint = false;
                    if (Value.Length > idx)
                    {
                        value = Value[idx];
                        if (value == '.') isPoint = true;
                    }
                    else
                    {

                    }
                    Rect curDestRect = new Rect();
                    curDestRect.X = Offset;
                    curDestRect.Y = destRect.Y;
                    if (isPoint)
                        curDestRect.Width = dotSize;
                    else
                        curDestRect.Width = width;

                    curDestRect.Height = destRect.Height;
                    // Stops once a cell would end more than 10 screen units past the row's right
                    // edge. Extra characters are dropped.
                    if ((float)curDestRect.Right > (float)(destRect.Right + 10))
                    {
                        break;
                    }

                    if (isPoint)
                    {
                        // Line_ArrayText배열에서 '.'을 그려주는 코드
                        if (g != null)
                        {
                            // The point is a circle as wide as the dot cell, sitting on the cell's
                            // bottom edge, lit only when dotOn is set.
                            RectangleF d_curRect = curDestRect.ToRectangleF();
                            float radius = d_curRect.Width * 0.5f;
                            SolidBrush drawBrush = null;
                            if (dotOn) drawBrush = new SolidBrush(colorLight); else drawBrush = new SolidBrush(colorDark);
                            g.FillEllipseCenter(drawBrush, new PointF(d_curRect.X + radius, d_curRect.Y + d_curRect.Height - radius), d_curRect.Width, d_curRect.Width);
                        }
                        else
                        {
                            Rect d_curRect = curDestRect;
                            double radius = d_curRect.Width * 0.5;
                            System.Windows.Media.SolidColorBrush drawBrush = null;
                            if (dotOn)
                            {
                                drawBrush = colorLight.ToSolidColorBrush();
                            }
                            else
                            {
                                drawBrush = colorDark.ToSolidColorBrush();
                            }
                            // On WPF each point pushes and pops its own converted clip, because
                            // the row-wide clip was only set on g.
                            if (ClipArea != null)
                            {
                                System.Windows.Rect ClipGeo = new System.Windows.Rect(ClipArea.Value.X * gData.ZoomX * LW + gData.Rectangle.Left + LX, ClipArea.Value.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY, ClipArea.Value.Width * gData.ZoomX * LW, ClipArea.Value.Height * gData.ZoomY * LH);
                                gr.PushClip(new System.Windows.Media.RectangleGeometry() { Rect = ClipGeo });
                            }
                            gr.DrawEllipse(drawBrush, null, new System.Windows.Point(d_curRect.X + radius, d_curRect.Y + d_curRect.Height - radius), radius, radius);
                            if (ClipArea != null) gr.Pop();
                        }
                    }
                    else
                    {
                        // The cell rect is already in screen units, so no recalculation is done;
                        // the clip area is converted to screen units here, since it is not
                        // recalculated inside, so the clip and the cell use the same space.
                        Draw7Segment(curDestRect, value.ToString(), colorBackground, colorDark, colorLight, false, true, ClipArea == null ? (System.Windows.Rect?)null : new System.Windows.Rect(ClipArea.Value.X * gData.ZoomX * LW + gData.Rectangle.Left + LX, ClipArea.Value.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY, ClipArea.Value.Width * gData.ZoomX * LW, ClipArea.Value.Height * gData.ZoomY * LH), false);
                    }

                    // The next cell starts after the current cell's width plus one margin, with
                    // dots advancing by dotSize instead of the digit width.
                    if (isPoint)
                        Offset += dotSize + Margin1;
                    else
                        Offset += width + Margin1;
                }

                if (g != null)
                {
                    if (ClipArea != null)
                    {
                        // Removes the row clip set before the loop.
                        g.ResetClip();
                    }
                }
            }
            catch (Exception Ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, Ex);
            }
        }
        public void Draw7ArraySegmentAuto(System.Windows.Rect rect, double Value, Color colorBackground, Color colorDark, Color colorLight, double Margin = 2, double DotSize = 10, bool dotOn = true)
        {
            try
            {
                // Builds a custom numeric format from the default text of Value. Each digit
                // becomes '0', and '.', '+' and '-' are kept. For example, 12.5 gives "00.0".
                string vStr = Value.ToString();
                char[] nStr = new char[vStr.Length];
                for (int m = 0; m < vStr.Length; m++)
                {
                    char astr = vStr[m];
                    switch (astr)
                    {
                        case '.':
                        case '+':
                        case '-':
                            nStr[m] = astr;
                            break;
                        default:
                            nStr[m] = '0';
                            break;
                    }
                }
                string nVal = new string(nStr);
                int allCount;
                // The point takes its own cell, so it is left out of the digit count. For 12.5 the
                // count is 3 digit cells.
                if (vStr.Contains(".") || vStr.Contains(",")) allCount = nVal.Length - 1; else allCount = nVal.Length;
                // Leading signs are trimmed so they do not become literal characters in the
                // format. A negative value still gets its sign from the formatter.
                Draw7ArraySegment(rect, Value.ToString(nVal.TrimStart('-', '+')), allCount, colorBackground, colorDark, colorLight, Margin, DotSize, dotOn);
            }
            catch (Exception Ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, Ex);
            }
        }
        public void Draw7ArraySegmentAuto(System.Windows.Rect rect, System.Windows.Rect ClipArea, string Value, Color colorBackground, Color colorDark, Color colorLight, double Margin = 2, double DotSize = 10, bool dotOn = true)
        {
            try
            {
                // This overload draws the string as given and clips to ClipArea.
                string vStr = Value;
                int allCount;
                // The count here is of digit cells only; the raw string is drawn, so letters and other
                // characters still reach Draw7Segment.
                allCount = vStr.Count(c => c != '.' && c != ',');
                // Commas are still in Value here. Draw7ArraySegment strips them, so "1,234.5" gets
                // a count of 5 and draws six cells, the point included.
                Draw7ArraySegment(rect, Value, allCount, colorBackground, colorDark, colorLight, Margin, DotSize, dotOn, ClipArea);
            }
            catch (Exception Ex)
            {
                Exception("에러 함수명 : " + MethodBase.GetCurrentMethod().Name, Ex);
            }
        }
        /// <summary>
        /// Total ruler ticks: every large mark plus SmallRuler.RulerCount small marks in each gap
        /// between large marks.
        /// </summary>
        public int XRullerTotalCount(GraphXYRulerGDI LargeRuler, GraphXYRulerGDI SmallRuler)
        {
            // For example, 5 large marks with 4 small per gap gives 5 + 4 * 4 = 21.
            return LargeRuler.RulerCount + (LargeRuler.RulerCount - 1) * SmallRuler.RulerCount;
        }
        #endregion
        #endregion
    }
}
