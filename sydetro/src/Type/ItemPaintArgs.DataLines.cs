/*
 * Extends ItemPaintArgs with drawing helpers that target either a WPF drawing context (gr) or a
 * GDI+ Graphics (g); DrawImageEMF and CheckRotate take the WPF path whenever gr is set. Metafile
 * images are moved into zoomed screen space and then drawn directly, drawn in grayscale, or
 * rasterised to a BitmapSource for WPF. Array data is plotted one segment at a time through
 * DrawLineMATH. During one DrawDataLines call, CheckOnePixcel keeps shared skip state so that runs
 * of segments shorter than a pixel are thinned. Rotation and scale are stored by
 * SetRotate/SetScale, applied to g by CheckRotate or by the SetRotateEx/SetRorateTextEx variants,
 * and undone by ClearRotate, while paired buffer helpers swap g with the Tempg and Tempg1 fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Drawing;
using sydetro.Base;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using StringConv = Microsoft.VisualBasic.Strings;
using sydetro.Type;
using System.Windows;

namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        /// <summary>
        /// 기존 드로잉 이미지 그대로 그리기 이미지(EMF) - wpf의 DrawingContext에서 drawimage 밑에 ExtensionMeta.ToMetafile로 이미지 데이터 생성해 주세요
        /// </summary>
        public void DrawImageEMF(System.Drawing.Imaging.Metafile emfmeta, System.Windows.Rect rect,bool grayDrawing=false)
        {
            // A null metafile draws nothing.
            if (emfmeta == null) return;
            // Offsets the item-space rect by the view origin gData.Rectangle and scales it by
            // gData.ZoomX/ZoomY, giving the screen rect that every later step uses.
            var newrect = AddPointAndZoomSize(rect, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
            // Off-screen rects are dropped before any transform or rasterising work, and a rect
            // with zero or negative width or height is skipped just below.
            if (isVisibleScreenRect(newrect) == false) return;
            if (newrect.Width > 0 && newrect.Height > 0)
            {
                // Any exception from the transform or the drawing is swallowed, so a metafile that
                // fails to draw just leaves its area blank.
                try
                {
                    // Applies the stored rotation and scale to g before drawing. It does nothing
                    // when gr is set or the angle is 0, NaN or infinite, and it leaves g.Transform
                    // in place for ClearRotate to reset.
                    CheckRotate(newrect);
                    {
                        if (gr != null)
                        {
                            // The WPF path rasterises the metafile into a new bitmap on every call
                            // and does not look at grayDrawing.
                            gr.DrawImage(EMFToBitmapSource(emfmeta), newrect);
                        }
                        else
                        {
                            System.Drawing.RectangleF sRect = newrect.ToRectangleF();
                            bool UseAntialiasing = false;
                            if (UseAntialiasing)
                            {
                                using (System.Drawing.Bitmap smoothBitmap = new System.Drawing.Bitmap(emfmeta.Width, emfmeta.Height))
                                {
                                    smoothBitmap.SetResolution(emfmeta.HorizontalResolution, emfmeta.VerticalResolution);
                                    using (Graphics smoothGraphics = Graphics.FromImage(smoothBitmap))
                                    {
                                        Var.RenderTempData(smoothGraphics);
                                        Var.RenderOption(smoothGraphics, RenderTypes.QualityDrawing);
                                        smoothGraphics.DrawImage(emfmeta, 0, 0);
                                        Var.RenderTempResetData(smoothGraphics);
                                    }

                                    g.DrawImage(smoothBitmap, sRect);
                                }
                            }
                            else
                            {
                                if (grayDrawing)
                                {
                                    // In the matrix below, each of the R, G and B outputs is 0.3R
                                    // + 0.59G + 0.11B (the usual luminance weights), so all three
                                    // channels receive the same gray value.
                                    System.Drawing.Imaging.ImageAttributes grayAttributes = new System.Drawing.Imaging.ImageAttributes();
                                    //--- 흑백용 칼라 메트릭스
                                    System.Drawing.Imaging.ColorMatrix grayMatrix = new System.Drawing.Imaging.ColorMatrix(new float[][] {
                                        new float[] { 0.3f, 0.3f, 0.3f, 0.0f, 0.0f },
                                        new float[] { 0.59f, 0.59f, 0.59f, 0.0f, 0.0f },
                                        new float[] { 0.11f, 0.11f, 0.11f, 0.0f, 0.0f },
                                        new float[] { 0.0f, 0.0f, 0.0f, 1.0f, 0.0f },
                                        new float[] { 0.0f, 0.0f, 0.0f, 0.0f, 1.0f } });
                                    // Matrix33 multiplies alpha, so the gray image is drawn at
                                    // half its opacity.
                                    grayMatrix.Matrix33 = 0.5f;
                                    grayAttributes.SetColorMatrix(grayMatrix);

                                    //--- 흑백이미지로 그림. (좌상, 우상, 좌하)
                                    g.DrawImage(emfmeta, new System.Drawing.PointF[] {
                                        newrect.ToLeftTopPoint().ToPointF(),
                                        newrect.ToRightTopPoint().ToPointF(),
                                        newrect.ToLeftDownPoint().ToPointF() },
                                        new System.Drawing.RectangleF(0f, 0f, (float)emfmeta.Width, (float)emfmeta.Height), GraphicsUnit.Pixel, grayAttributes);
                                }
                                else
                                {
                                    // The plain GDI path stretches the whole metafile into the
                                    // screen rect.
                                    g.DrawImage(emfmeta, sRect);
                                }
                            }
                        }
                    }
                    
                }
                catch
                { }
            }
        }


        /// <summary>
        /// Static, so one string-keyed font table is shared by every ItemPaintArgs instance.
        /// </summary>
        public static SortedList<string, System.Drawing.Font> ALLCalcFont = new SortedList<string, Font>();
        /// <summary>
        /// Static, so one string-keyed metafile table is shared by every ItemPaintArgs instance.
        /// </summary>
        private static SortedList<string, System.Drawing.Imaging.Metafile> ALLEMF = new SortedList<string, System.Drawing.Imaging.Metafile>();
        /// <summary>
        /// Renders the metafile once, at its own pixel size, into a new Bitmap, then copies that
        /// bitmap through a GDI bitmap handle into a WPF BitmapSource. Nothing is cached, so every
        /// call pays the full render and copy cost.
        /// </summary>
        public System.Windows.Media.Imaging.BitmapSource EMFToBitmapSource(System.Drawing.Imaging.Metafile emfmeta)
        {
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(emfmeta.Width, emfmeta.Height))
            {
                // DrawImage(image, x, y) sizes an image by its physical dimensions, so giving the
                // bitmap the metafile's DPI makes the picture fill the bitmap's Width by Height
                // pixels.
                bmp.SetResolution(emfmeta.HorizontalResolution, emfmeta.VerticalResolution);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
                {
                    g.DrawImage(emfmeta, 0, 0);
                    // GetHbitmap creates a GDI bitmap handle that is separate from the managed
                    // Bitmap. Disposing bmp does not release that handle, so it is deleted once
                    // the BitmapSource has copied it.
                    IntPtr hBitmap = bmp.GetHbitmap();
                    System.Windows.Media.Imaging.BitmapSource viewimage;
                    try
                    {
                        // A zero palette handle and Int32Rect.Empty convert the whole bitmap.
                        viewimage = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                    }
                    finally
                    {
                        API.DeleteObject(hBitmap);
                    }
                    bmp.Dispose();
                    return viewimage;
                }
            }
        }

        /// <summary>
        /// Chooses how DrawDataLines maps the ResultData arrays to plotted points.
        /// </summary>
        public enum ArrayDrawTypes
        {
            /// <summary>
            /// X is the sample index and Y comes from ResultData[0]; lines and point markers follow
            /// PointInfo.UsedLine and UsedPoint.
            /// </summary>
            LineGraph,
            /// <summary>
            /// X comes from ResultData[0] and Y from ResultData[1], paired by index.
            /// </summary>
            OrbitGraph,
            /// <summary>
            /// Sampled like LineGraph, but lines are always drawn, with optional markers every Nth
            /// sample taken from SettingDatas.
            /// </summary>
            TimeBaseGraph,
        }

        /// <summary>
        /// Reads element index of the typed array that matches Value.Type and returns it as a
        /// double. Enum, bit and 61850 arrays, any type not listed, and an index past the end all
        /// yield NaN, which makes the caller drop the segment. Date-time elements are converted
        /// with ToUnixTimeMil. Example: a dIntArray of {5, 7} gives 7.0 for index 1 and NaN for
        /// index 2.
        /// </summary>
        private double DrawDataLines_CalCul(int index, BDrArrayData Value)
        {
            double result = double.NaN;
            switch (Value.Type)
            {
                case PointDataType.dEnumArray:
                case PointDataType.dBitArray:
                case PointDataType.d61850_Array:
                    break;
                case PointDataType.dBoolArray:
                    if (Value.dBoolArray.Length <= index) return result;
                    result = Value.dBoolArray[index].ToDouble(); break;
                case PointDataType.dSmallArray:
                    if (Value.dSmallArray.Length <= index) return result;
                    result = Value.dSmallArray[index].ToDouble(); break;
                case PointDataType.dShortArray:
                    if (Value.dShortArray.Length <= index) return result;
                    result = Value.dShortArray[index].ToDouble(); break;
                case PointDataType.dIntArray:
                    if (Value.dIntArray.Length <= index) return result;
                    result = Value.dIntArray[index].ToDouble(); break;
                case PointDataType.dLongArray:
                    if (Value.dLongArray.Length <= index) return result;
                    result = Value.dLongArray[index].ToDouble(); break;
                case PointDataType.dFloatArray:
                    if (Value.dFloatArray.Length <= index) return result;
                    result = Value.dFloatArray[index].ToDouble(); break;
                case PointDataType.dDoubleArray:
                    if (Value.dDoubleArray.Length <= index) return result;
                    result = Value.dDoubleArray[index].ToDouble(); break;
                case PointDataType.dDateTimeArray:
                    if (Value.dDateTimeArray.Length <= index) return result;
                    result = Value.dDateTimeArray[index].ToUnixTimeMil(); break;
            }
            return result;
        }

        /// <summary>
        /// Holds a direction plus start and end angles, which default to counterclockwise and 0 to
        /// 0.
        /// </summary>
        class FanShapeAngleData
        {
            public EllipseDirection dr = EllipseDirection.Counterclockwise;
            public double tempAngleDataStart = 0;
            public double tempAngleDataEnd = 0;
        }

        /// <summary>
        /// 속도 훨씬 빠름.
        /// </summary>
        private bool CheckOnePixcel(GraphPenStyle LinePen, System.Windows.Point pt1, System.Windows.Point pt2, System.Windows.Point orginpt1, System.Windows.Point orginpt2,
           ref int SkipCount, ref System.Windows.Point SkipCheckpt1, ref System.Windows.Point SkipCheckorginpt1)
        {
            // Serves as the segment callback for DrawLineMATH. pt1/pt2 are screen points,
            // orginpt1/orginpt2 are the matching data points, and the three ref values are the
            // running state of one DrawDataLines call. The first call seeds SkipCheckpt1 from pt1
            // and measures pt1 to pt2; every later call measures from the last kept screen point
            // to pt1. Below one pixel the segment is counted in SkipCount and false is returned.
            bool result = false;

            // A NaN or infinite reference means no point has been kept yet; DrawDataLines starts
            // every run with (NaN, NaN).
            if(double.IsNaN(SkipCheckpt1.X)||double.IsNaN(SkipCheckpt1.Y)||double.IsInfinity(SkipCheckpt1.X)||double.IsInfinity(SkipCheckpt1.Y))
            {
                result = true;
                SkipCheckpt1 = pt1;
            }
            
            double dist = 0;
            if (result) dist = iasm.MathEx.Point_LengthFromPoint(SkipCheckpt1, pt2);
            else dist = iasm.MathEx.Point_LengthFromPoint(SkipCheckpt1, pt1);

            bool Drawing = false;
            // Example: with a last kept point of (10,10), a pt1 of (10.5,10.4) gives a distance of
            // about 0.64, so SkipCount rises and false is returned. A pt1 of (11,10) gives exactly
            // 1 and goes to the else branch.
            if (dist < 1)
            {
                SkipCount++;
                Drawing = false;
            }
            else
            {
                // Draws one data-space line from the last kept original point to this segment's
                // start, bridging every point skipped since then. The null callback means the
                // bridge itself is not thinned. Nothing is bridged on the first kept segment,
                // because the stored original point is still NaN.
                if(!double.IsNaN(SkipCheckorginpt1.X) && (!double.IsNaN(SkipCheckorginpt1.Y)) && (!double.IsInfinity(SkipCheckorginpt1.X)) && (!double.IsInfinity(SkipCheckorginpt1.Y)))
                {
                    DrawLineMATH(LinePen, new System.Windows.Point(SkipCheckorginpt1.X, SkipCheckorginpt1.Y), 
                        new System.Windows.Point(orginpt1.X, orginpt1.Y), null);
                }

                // The current start becomes the new reference for both the pixel distance and the
                // next bridge.
                SkipCheckorginpt1 = orginpt1;
                SkipCheckpt1 = pt1;

                Drawing = true;
            }
            return Drawing;
        }


        /// <summary>
        /// item.DataLineStyles - 선 정보
        /// </summary>
        /// <param name="ResultData">(0 ~ n) 첫번째 배열은 x축 latent는 array2차원(dictonary로 사용요)</param>
        public void DrawDataLines(ArrayDrawTypes ArrayDrawType, BDrArrayData[] ResultData, GraphPenStyle PointInfo, Func<double, double> XaxisChange,
            Func<double, double> YaxisChange, object[] SettingDatas = null)
        {
            // The pens live in fields for this call only and are set back to null at the end.
            // ResultData must contain at least one array, or two for OrbitGraph, otherwise the
            // indexing below throws.
            gdi_drawpen = GetGDILineDashStyle(PointInfo.Color, PointInfo.LineWidth, PointInfo.LineDash);
            wpf_drawpen = GetWPFLineDashStyle(PointInfo.Color, PointInfo.LineWidth, PointInfo.LineDash);

            // One brush serves all point markers of this call.
            SolidBrush pointbrush = new SolidBrush(PointInfo.PointColor);
            switch (ArrayDrawType)
            {
                case ArrayDrawTypes.LineGraph:
                    {
                        // Only ResultData[0] is read in this mode.
                        long Cnt = ResultData[0].Len;

                        // The lambdas capture these locals, so every CheckOnePixcel callback in
                        // this loop shares and updates the same skip state by reference.
                        int SkipCount = 0;
                        System.Windows.Point SkipCheckpt1 = new System.Windows.Point(double.NaN, double.NaN);
                        System.Windows.Point SkipCheckOrginpt1 = new System.Windows.Point(double.NaN, double.NaN);

                        for (int j = 0; j < Cnt; j++)
                        {
                            // Each segment joins sample j to j+1, so the last index only ends a
                            // segment, and a Cnt of 0 or 1 draws nothing. Example: Cnt 4 gives
                            // segments 0–1, 1–2 and 2–3.
                            if (Cnt - 1 == j) break;

                            double AxisData_X1 = j;
                            double AxisData_X2 = j + 1;

                            double Axis_Data1 = DrawDataLines_CalCul(((int)AxisData_X1), ResultData[0]);
                            double Axis_Data2 = DrawDataLines_CalCul(((int)AxisData_X2), ResultData[0]);

                            // The optional mappers transform the index and the value before
                            // drawing; when they are null, the raw index and value are used.
                            if (XaxisChange != null)
                            {
                                AxisData_X1 = XaxisChange(AxisData_X1);
                                AxisData_X2 = XaxisChange(AxisData_X2);
                            }
                            if (YaxisChange != null)
                            {
                                Axis_Data1 = YaxisChange(Axis_Data1);
                                Axis_Data2 = YaxisChange(Axis_Data2);
                            }

                            // A segment with any NaN or infinite end is dropped whole, leaving a
                            // gap. This includes a NaN from an unsupported array type or from a
                            // mapper.
                            if (double.IsNaN(AxisData_X1) || double.IsNaN(AxisData_X2) || double.IsNaN(Axis_Data1) || double.IsNaN(Axis_Data2) ||
                                double.IsInfinity(AxisData_X1) || double.IsInfinity(AxisData_X2) || double.IsInfinity(Axis_Data1) || double.IsInfinity(Axis_Data2))
                            {
                                continue;
                            }
                            if (PointInfo.UsedLine)
                            {
                                DrawLineMATH(PointInfo,
                                    new System.Windows.Point(AxisData_X1, Axis_Data1),
                                    new System.Windows.Point(AxisData_X2, Axis_Data2),
                                    (framepoint1, framepoint2, orginpoint1, orginpoint2) =>
                                {
                                    return CheckOnePixcel(PointInfo, framepoint1, framepoint2, orginpoint1, orginpoint2, ref SkipCount,
                                        ref SkipCheckpt1, ref SkipCheckOrginpt1);
                                });
                            }

                            // Both ends get a marker, so each interior sample is filled twice.
                            if (PointInfo.UsedPoint)
                            {
                                FillEllipseMATH(pointbrush, AxisData_X1, Axis_Data1, PointInfo.PointWidth);
                                FillEllipseMATH(pointbrush, AxisData_X2, Axis_Data2, PointInfo.PointWidth);
                            }
                        }

                        // Diagnostic overlay at the top left, drawn only when g is set.
                        // SetNoLimit/ResetNoLimit bracket the text, and the drawn count is
                        // reported as Cnt minus SkipCount.
                        if (System_Drawing.isShowDrawPointCheck)
                        {
                            if (g != null)
                            {
                                SetNoLimit();
                                DrawString("[개발용]Skip(" + SkipCount.ToString() + "개) / Drawing(" + (Cnt - SkipCount).ToString() + "개)",
                                     new System.Drawing.Font("tahoma", 7), System.Drawing.Brushes.Black, new System.Windows.Point(0, 0), new System.Windows.Rect(), null, BD_HAlign.Left);
                                ResetNoLimit();
                            }
                        }
                        break;
                    }
                // Same sampling, mapping and non-finite skipping as LineGraph, but lines are drawn
                // regardless of UsedLine, and UsedPoint is not read.
                case ArrayDrawTypes.TimeBaseGraph:
                    {
                        long Cnt = ResultData[0].Len;

                        int SkipCount = 0;
                        System.Windows.Point SkipCheckpt1 = new System.Windows.Point(double.NaN, double.NaN);
                        System.Windows.Point SkipCheckOrginpt1 = new System.Windows.Point(double.NaN, double.NaN);

                        for (int j = 0; j < Cnt; j++)
                        {
                            if (Cnt - 1 == j) break;

                            double AxisData_X1 = j;
                            double AxisData_X2 = j + 1;

                            double Axis_Data1 = DrawDataLines_CalCul(((int)AxisData_X1), ResultData[0]);
                            double Axis_Data2 = DrawDataLines_CalCul(((int)AxisData_X2), ResultData[0]);

                            if (XaxisChange != null)
                            {
                                AxisData_X1 = XaxisChange(AxisData_X1);
                                AxisData_X2 = XaxisChange(AxisData_X2);
                            }
                            if (YaxisChange != null)
                            {
                                Axis_Data1 = YaxisChange(Axis_Data1);
                                Axis_Data2 = YaxisChange(Axis_Data2);
                            }

                            if (double.IsNaN(AxisData_X1) || double.IsNaN(AxisData_X2) || double.IsNaN(Axis_Data1) || double.IsNaN(Axis_Data2) ||
                                double.IsInfinity(AxisData_X1) || double.IsInfinity(AxisData_X2) || double.IsInfinity(Axis_Data1) || double.IsInfinity(Axis_Data2))
                            {
                                continue;
                            }

                            {
                                DrawLineMATH(PointInfo,
                                    new System.Windows.Point(AxisData_X1, Axis_Data1),
                                    new System.Windows.Point(AxisData_X2, Axis_Data2),
                                    (framepoint1, framepoint2, orginpoint1, orginpoint2) =>
                                    {
                                        return CheckOnePixcel(PointInfo, framepoint1, framepoint2, orginpoint1, orginpoint2, ref SkipCount,
                                            ref SkipCheckpt1, ref SkipCheckOrginpt1);
                                    });

                                // Markers need SettingDatas[0] to be an interval that ToInteger
                                // turns into a non-zero number, and SettingDatas[1] to be a Brush;
                                // the cast throws for any other type. An interval of 0 disables
                                // markers.
                                if (SettingDatas != null)
                                {
                                    if (SettingDatas.Length >= 2)
                                    {
                                        if (SettingDatas[0] != null)
                                        {
                                            int Val = ExtensionObject.ToInteger(SettingDatas[0]);
                                            Brush Val1 = (Brush)SettingDatas[1];
                                            if (Val != 0)
                                            {
                                                // Markers sit only on segment starts, so an interval
                                                // of 5 marks j = 0, 5, 10 and so on. The last sample
                                                // never gets one, and a marker is lost when its
                                                // segment was dropped as non-finite.
                                                if (j % Val == 0)
                                                    FillEllipseMATH(Val1, AxisData_X1, Axis_Data1, 8);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (System_Drawing.isShowDrawPointCheck)
                        {
                            if (g != null)
                            {
                                SetNoLimit();
                                DrawString("[개발용]Skip(" + SkipCount.ToString() + "개) / Drawing(" + (Cnt - SkipCount).ToString() + "개)",
                                     new System.Drawing.Font("tahoma", 7), System.Drawing.Brushes.Black, new System.Windows.Point(0, 0), new System.Windows.Rect(), null, BD_HAlign.Left);
                                ResetNoLimit();
                            }
                        }
                        break;
                    }
                // Plots Y against X for two arrays that share an index, with no point markers.
                // Example: X = {0,1,0} and Y = {1,0,-1} draw (0,1) to (1,0) to (0,-1).
                case ArrayDrawTypes.OrbitGraph:
                    {
                        var ArrayX = ResultData[0];
                        var ArrayY = ResultData[1];

                        long XCnt = ArrayX.Len;
                        long YCnt = ArrayY.Len;

                        // Pairs stop at the shorter array, so extra samples in the longer one are
                        // ignored.
                        long Cnt = Math.Min(XCnt, YCnt);

                        int SkipCount = 0;
                        System.Windows.Point SkipCheckpt1 = new System.Windows.Point(double.NaN, double.NaN);
                        System.Windows.Point SkipCheckOrginpt1 = new System.Windows.Point(double.NaN, double.NaN);

                        for (int j = 0; j < Cnt; j++)
                        {
                            if (Cnt - 1 == j) break;

                            // Both coordinates come from data, and the X and Y mappers are applied
                            // to each independently.
                            double AxisData_X1 = DrawDataLines_CalCul(((int)j), ArrayX);
                            double AxisData_X2 = DrawDataLines_CalCul(((int)j + 1), ArrayX);

                            double Axis_Data1 = DrawDataLines_CalCul(((int)j), ArrayY);
                            double Axis_Data2 = DrawDataLines_CalCul(((int)j + 1), ArrayY);

                            if (XaxisChange != null)
                            {
                                AxisData_X1 = XaxisChange(AxisData_X1);
                                AxisData_X2 = XaxisChange(AxisData_X2);
                            }
                            if (YaxisChange != null)
                            {
                                Axis_Data1 = YaxisChange(Axis_Data1);
                                Axis_Data2 = YaxisChange(Axis_Data2);
                            }

                            if (double.IsNaN(AxisData_X1) || double.IsNaN(AxisData_X2) || double.IsNaN(Axis_Data1) || double.IsNaN(Axis_Data2) ||
                                double.IsInfinity(AxisData_X1) || double.IsInfinity(AxisData_X2) || double.IsInfinity(Axis_Data1) || double.IsInfinity(Axis_Data2))
                            {
                                continue;
                            }


                            DrawLineMATH(PointInfo,
                                new System.Windows.Point(AxisData_X1, Axis_Data1),
                                new System.Windows.Point(AxisData_X2, Axis_Data2),
                                (framepoint1, framepoint2, orginpoint1, orginpoint2) =>
                                {
                                    return CheckOnePixcel(PointInfo, framepoint1, framepoint2, orginpoint1, orginpoint2, ref SkipCount,
                                        ref SkipCheckpt1, ref SkipCheckOrginpt1);
                                });
                        }

                        if (System_Drawing.isShowDrawPointCheck)
                        {
                            if (g != null)
                            {
                                SetNoLimit();
                                DrawString("[개발용]Skip(" + SkipCount.ToString() + "개) / Drawing(" + (Cnt - SkipCount).ToString() + "개)",
                                     new System.Drawing.Font("tahoma", 7), System.Drawing.Brushes.Black, new System.Windows.Point(0, 0), new System.Windows.Rect(), null, BD_HAlign.Left);
                                ResetNoLimit();
                            }
                        }
                        break;
                    }

            }

            // The pens are released only when the switch completes without throwing.
            gdi_drawpen = null;
            wpf_drawpen = null;
        }

        private void CheckRotate(System.Windows.Rect rect)
        {
            // Only a finite, non-zero angle applies anything, so a scale set by SetScale alone is
            // not applied here.
            if (RotateAngle == 0 || double.IsNaN(RotateAngle) || double.IsInfinity(RotateAngle)) return;
            if (gr != null) return;//wpf에서는 그리기전 회전 불가능

            // RotateAddX and RotateAddY shift the pivot away from the rect centre after
            // MeasureWidth/MeasureHeight convert them. With no offsets, a rect (0,0,100,50) pivots
            // at (50,25).
            double addRotateX = 0;
            if (RotateAddX != 0)
                addRotateX = MeasureWidth(RotateAddX);

            double addRotateY = 0;
            if (RotateAddY != 0)
                addRotateY = MeasureHeight(RotateAddY);

            System.Windows.Point ecpandPt = new System.Windows.Point(rect.Left + rect.Width / 2 + addRotateX, rect.Top + rect.Height / 2 + addRotateY);
            System.Drawing.Drawing2D.Matrix myMatrix = new System.Drawing.Drawing2D.Matrix();
            // Rotation also requires isRotate. Matrix.Scale prepends by default, so points are
            // scaled before they are rotated.
            if (isRotate) myMatrix.RotateAt((float)RotateAngle, ecpandPt.ToPointF());
            if (isScale) myMatrix.Scale(ScaleX, ScaleY);
            // Replaces any earlier transform on g instead of combining with it.
            g.Transform = myMatrix;
        }

        private void AfterRotate(System.Windows.Rect rect)
        {
            if (RotateAngle == 0 || double.IsNaN(RotateAngle) || double.IsInfinity(RotateAngle)) return;
            if (gr != null) return;//wpf에서는 그리기전 회전 불가능
        }

        /// <summary>
        /// The rotation stays in effect for every later CheckRotate until ClearRotate resets it.
        /// </summary>
        public void SetRotate(double Angle, double AddX = 0, double AddY = 0)
        {
            isRotate = true;
            RotateAngle = Angle;
            RotateAddX = AddX;
            RotateAddY = AddY;
        }

        /// <summary>
        /// CheckRotate applies the scale only together with a finite, non-zero rotation angle.
        /// </summary>
        public void SetScale(float m_ScaleX, float m_ScaleY)
        {
            isScale = true;
            ScaleX = m_ScaleX;
            ScaleY = m_ScaleY;
        }

        public System.Drawing.PointF[] SetRotateEx(System.Drawing.Graphics g, BD_AngleInfo Value, System.Drawing.RectangleF m_Area)
        {
            // Builds a transform for drawing into m_Area with the rotation and flips from Value.
            // g.Transform gets the reflection and offset, and the returned three points
            // (upper-left, upper-right, lower-left, the order DrawImage expects) carry the
            // rotation. Any ScaleX or ScaleY other than 1 counts as a flip, and only exact 90 or
            // 270 degrees swap width and height.
            System.Drawing.RectangleF area = m_Area;
            // For these quarter turns the box is laid out with width and height swapped, so 100×40
            // becomes 40×100.
            if (Value.Angle == 90f || Value.Angle == 270f)
            {
                float oldWidth = area.Width;
                area.Width = area.Height;
                area.Height = oldWidth;
            }

            Matrix baseMatrix = new Matrix();
            bool flipX = Value.ScaleX != 1;
            bool flipY = Value.ScaleY != 1;
            // When flipX is set, the base matrix negates Y, and the translation below moves the
            // origin to the opposite edge.
            if (flipX) baseMatrix = new Matrix(1f, 0f, 0f, -1f, 0f, 0f);

            float offsetX = 0f;
            float offsetY = 0f;
            if (flipX)
            {
                offsetX = area.X + area.Width;
                offsetY = flipY ? area.Y : area.Y + area.Height;
            }
            else
            {
                offsetX = area.X;
                offsetY = flipY ? area.Y + area.Height : area.Y;
            }

            if (Value.Angle == 90f || Value.Angle == 270f)
            {
                // Recentres the swapped box on the original area. For 100×40, (100 − 40) / 2 = 30,
                // so the offset moves by +30 in X and −30 in Y.
                offsetX += m_Area.Width / 2f - m_Area.Height / 2f;
                offsetY -= m_Area.Width / 2f - m_Area.Height / 2f;
            }

            // Appended, so the offset is applied after the reflection.
            baseMatrix.Translate(offsetX, offsetY, MatrixOrder.Append);
            g.Transform = baseMatrix;

            Matrix pathMatrix = new Matrix();
            // pathMatrix holds the reflections and rotation that apply only to the returned corner
            // points.
            if (flipY) pathMatrix.Multiply(new Matrix(1f, 0f, 0f, -1f, 0f, 0f), MatrixOrder.Append);
            if (flipX) pathMatrix.Multiply(new Matrix(-1f, 0f, 0f, 1f, 0f, 0f), MatrixOrder.Append);

            // The pivot is the box centre mirrored into the reflected quadrant; for example, a
            // 40×100 box flipped on both axes pivots at (-20,-50).
            System.Drawing.PointF rotateCenter = new System.Drawing.PointF(
                flipX ? -area.Width / 2f : area.Width / 2f,
                flipY ? -area.Height / 2f : area.Height / 2f);
            pathMatrix.RotateAt((flipX ? -1 : 1) * Value.Angle, rotateCenter, MatrixOrder.Append);

            System.Drawing.PointF[] corners;
            // With flipX the corners start from the bottom edge, matching the Y reflection that
            // was placed in g.Transform.
            if (flipX)
                corners = new System.Drawing.PointF[] { new System.Drawing.PointF(0f, area.Height), new System.Drawing.PointF(area.Width, area.Height), new System.Drawing.PointF(0f, 0f) };
            else
                corners = new System.Drawing.PointF[] { new System.Drawing.PointF(0f, 0f), new System.Drawing.PointF(area.Width, 0f), new System.Drawing.PointF(0f, area.Height) };

            GraphicsPath cornerPath = new GraphicsPath();
            cornerPath.AddPolygon(corners);
            cornerPath.Transform(pathMatrix);
            return cornerPath.PathPoints;
        }

        public void SetRorateTextEx(System.Drawing.Graphics g, BD_AngleInfo Value, System.Drawing.RectangleF m_Area)
        {
            // Makes g draw text rotated about (0,0) and then moved to the centre of m_Area, so
            // text laid out around the origin lands centred on the area. The previous graphics
            // state is saved in tempstate for ClearRotate to restore. Call ClearRotate between
            // calls, since a second call replaces the saved state.
            bool flipY = Value.ScaleY != 1;
            bool flipX = Value.ScaleX != 1;

            tempstate = g.Save();
            g.ResetTransform();

            Matrix textMatrix = new Matrix();
            if (flipY) textMatrix.Multiply(new Matrix(1f, 0f, 0f, -1f, 0f, 0f), MatrixOrder.Append);
            if (flipX) textMatrix.Multiply(new Matrix(-1f, 0f, 0f, 1f, 0f, 0f), MatrixOrder.Append);

            // A Y flip turns the angle into 360 minus the angle, and an X flip negates it; angle
            // 30 with both flips gives −330.
            float textAngle = flipY ? 360f - Value.Angle : Value.Angle;
            float centerX = m_Area.X + m_Area.Width / 2f;
            float centerY = m_Area.Y + m_Area.Height / 2f;

            textMatrix.RotateAt((flipX ? -1 : 1) * textAngle, new System.Drawing.PointF(0f, 0f), MatrixOrder.Append);
            // Appended, so the translation follows the rotation and the pivot stays at the text
            // origin.
            textMatrix.Translate(centerX, centerY, MatrixOrder.Append);
            g.Transform = textMatrix;
        }

        /// <summary>
        /// Builds the same transform as the area overload, except that the text origin is moved to
        /// m_pt instead of to an area centre.
        /// </summary>
        public void SetRorateTextEx(System.Drawing.Graphics g, BD_AngleInfo Value, System.Drawing.PointF m_pt, System.Drawing.SizeF m_size)
        {
            bool flipY = Value.ScaleY != 1;
            bool flipX = Value.ScaleX != 1;

            tempstate = g.Save();
            g.ResetTransform();

            Matrix textMatrix = new Matrix();
            if (flipY) textMatrix.Multiply(new Matrix(1f, 0f, 0f, -1f, 0f, 0f), MatrixOrder.Append);
            if (flipX) textMatrix.Multiply(new Matrix(-1f, 0f, 0f, 1f, 0f, 0f), MatrixOrder.Append);

            float textAngle = flipY ? 360f - Value.Angle : Value.Angle;

            textMatrix.RotateAt((flipX ? -1 : 1) * textAngle, new System.Drawing.PointF(0f, 0f), MatrixOrder.Append);
            textMatrix.Translate(m_pt.X, m_pt.Y, MatrixOrder.Append);
            g.Transform = textMatrix;
        }

        /// <summary>
        /// 그리기 전에 reset 해줘야함.
        /// </summary>
        public void ClearRotate()
        {
            // Clears the stored rotation and scale, resets g's transform and, if SetRorateTextEx
            // saved a state, restores that state. g must be non-null here.
            isRotate = false;
            isScale = false;
            RotateAngle = 0;
            RotateAddX = 0;
            RotateAddY = 0;
            g.ResetTransform();
            if (tempstate != null)
            {
                g.Restore(tempstate);
                tempstate = null;
            }
        }

        /// <summary>
        /// 그리기 전에 꼭 실행 하라. -- 꼭 그리기 전에 실행 후 그리기 끝나면 RefreshSetBufferedGraphics 실행.
        /// </summary>
        private void SETBufferedGraphics(EditorCommStruct item, System.Windows.Rect Area)
        {
            // For GDI drawing with a non-null item, saves the current g in Tempg and clears g to
            // white. ClearBufferedGraphics later puts Tempg back into g.
            if (DrawType != BDEditorDrawTypes.GDI) return;

            if (item == null) return;

            //원본 화면 정보 백업
            Tempg = g;

            double zoomDefWidth = 0;//아래 줌처리하면 갱신될 때 짤림..
            double zoomDefHeight = 0;//아래 줌처리하면 갱신될 때 짤림..
            System.Windows.Rect paintrect = AddPointAndZoomSize(new System.Windows.Rect(Area.X - zoomDefWidth, Area.Y - zoomDefHeight, Area.Width + zoomDefWidth * 2, Area.Height + zoomDefHeight * 2), gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
            
            var type = item.GetType();

            //삭제
            g.Clear(System.Drawing.Color.White);
        }
        /// <summary>
        /// 그리기가 끝나면 꼭 실행하라.
        /// </summary>
        private void RefreshSETBufferedGraphics(EditorCommStruct item )
        {
            // Moves g into Tempg1 and leaves g null until RefreshClearBufferedGraphics restores
            // it. item must be non-null.
            if (DrawType != BDEditorDrawTypes.GDI) return;

            Tempg1 = g;
            //주의 아래 g는 변수이다.
            g = null;
            var type = item.GetType();
            if (g == null) return;

            //렌더링 속성 원상 복귀
            Var.RenderTempData(g);
            Var.RenderOption(g, RenderTypes.QualityDrawing1);

            //기존에 그린 화면이 보이도록 반투명하게 지운다.
            g.Clear(System.Drawing.Color.FromArgb(100, System.Drawing.Color.White));
        }
		
		private void RefreshClearBufferedGraphics(EditorCommStruct item, System.Windows.Forms.Panel pp)
        {
            if (DrawType != BDEditorDrawTypes.GDI) return;

            // Restores the g stashed by RefreshSETBufferedGraphics and empties Tempg1 before pp is
            // checked, so the restore happens even when pp is null.
            g = Tempg1;
            Tempg1 = null;

            if (pp == null) return;
            var type = item.GetType();
        }

        private void ClearBufferedGraphics(EditorCommStruct item)
        {
            if (DrawType != BDEditorDrawTypes.GDI) return;

            var type = item.GetType();
            // Puts back the g saved by SETBufferedGraphics. item must be non-null, because GetType
            // is called first.
            g = Tempg;
            Tempg = null;
        }

        public enum HatchMode
        {
            HT_RECTANGLE,
            HT_LINE
        }


        public delegate void ItemSerachDataEventHandler(object sender, BD_DataGetInfo e);


        public enum ValuePattern
        {
            /// <summary>
            /// None takes the implicit value 0, while every other member carries an explicit value.
            /// </summary>
            None,
            Zero = 119,
            One = 36,
            Two = 93,
            Three = 109,
            Four = 46,
            Five = 107,
            Six = 123,
            Seven = 37,
            Eight = 127,
            Nine = 111,
            A = 63,
            B = 122,
            C = 83,
            D = 124,
            E = 91,
            F = 27,
            G = 115,
            H = 62,
            J = 116,
            L = 82,
            N = 56,
            O = 120,
            P = 31,
            Q = 47,
            R = 24,
            T = 90,
            U = 118,
            Y = 110,
            Dash = 8,
            Equals = 72

        }

        public delegate void CameraChangeEventHandler(CameraChange e);
        /// <summary>
        /// Carries the new camera position to CameraChangeEventHandler subscribers.
        /// </summary>
        public class CameraChange : EventArgs
        {
            public Graph3DVector CamPosition;
            public CameraChange(Graph3DVector m_CamPosition)
            {
                CamPosition = m_CamPosition;
            }
        }
    }
}

namespace sydetro.Type
{
    public static class GDIPainterExtension
    {
        /// <summary>
        /// Looks up a rect by key and, by default, removes it, so each stored rect is taken only
        /// once. A missing key returns a zero-size rect at (0,0) rather than Rect.Empty, so callers
        /// cannot tell it apart from a stored zero rect. A null key makes SortedList throw.
        /// </summary>
        public static System.Windows.Rect GetDevRect(this SortedList<string, System.Windows.Rect> allRect, string Key, bool GetAndRemove = true)
        {
            System.Windows.Rect returnData = new System.Windows.Rect(0, 0, 0, 0);
            if (allRect.ContainsKey(Key))
            {
                returnData = allRect[Key];
                if (GetAndRemove) allRect.Remove(Key);
            }

            return returnData;
        }
    }
}
