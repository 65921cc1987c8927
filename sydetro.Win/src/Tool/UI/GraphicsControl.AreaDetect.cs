/*
 * Detects regions in a rectangle of ImageSource for the GraphicsControl drawing surface. The
 * public Util_ entry points store the source bitmap and an optional histogram panel and chart,
 * show or hide the diagnostic panels, and start a GraphicsUtilMode; ProcessAreaAuto and
 * ProcessAreaAutoFull then do the work for a DrawingItem. Both methods contrast-stretch and
 * grayscale a copy of the region, put a gray-level histogram into the chart and panel, and run
 * Canny edge detection. ProcessAreaAuto thresholds the edge pixels into one convex polygon, while
 * ProcessAreaAutoFull sorts blobs into circles, rectangles or polygons and merges nearby ones with
 * MinLocation and a Graham hull. Listeners get a ProcessStart notice and then a Processing notice
 * through Fire_Hs_ModeNotify, and ModeEnd closes the mode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using AForge.Imaging;
using AForge.Math.Geometry;

using sydetro;
using sydetro.Type;

using AForge;
using AForge.Imaging.Filters;
using System.Drawing.Imaging;
using System.Windows.Forms.DataVisualization.Charting;

using Point = System.Drawing.Point;
using Chart = System.Windows.Forms.DataVisualization.Charting.Chart;

namespace sydetro.Win.Tool.UI
{
    public partial class GraphicsControl : PanelD
    {
        /// <summary>
        /// Enters TextDraw mode; Util_Text_Cancel leaves it with the Cancel flag and goes back to
        /// None.
        /// </summary>
        public void Util_Text()
        {
            this.ModeStart(GraphicsUtilMode.TextDraw);
        }

        public void Util_Text_Cancel()
        {
            this.ModeEnd(GraphicsWorkFlag.Cancel, GraphicsUtilMode.None);
        }

        /// <summary>
        /// Prepares edge-based area detection on _Source. The given histogram panel and chart are
        /// stored and shown, the diff and gray panels are hidden, and the mode becomes
        /// AreaDetecter, which ProcessAreaAuto later uses to fill the histogram controls. Passing
        /// null for either control skips that output.
        /// </summary>
        public void Util_AreaDetecter(Bitmap _Source , PanelEx m_PanHist = null , Chart m_ChartHist = null)
        {
            this.ImageSource = _Source;
            this.PanHist = m_PanHist;
            this.ChartHist = m_ChartHist;

            if (this.PanHist != null) this.PanHist.Visible = true;
            if (this.ChartHist != null) this.ChartHist.Visible = true;

            if (this.PanDiff != null) this.PanDiff.Visible = false;
            if (this.ChartDiff != null) this.ChartDiff.Visible = false;
            if (this.PanGray != null) this.PanGray.Visible = false;
            if (this.ChartGray != null) this.ChartGray.Visible = false;

            this.ModeStart(GraphicsUtilMode.AreaDetecter);
        }

        public void Util_AreaDetecter_Cancel()
        {
            this.ModeEnd(GraphicsWorkFlag.Cancel, GraphicsUtilMode.None);
        }


        // 자동요소 영역 검출 처리 
        public void Util_AreaDetecterWhite(Bitmap _Source, PanelEx m_PanHist = null, Chart m_ChartHist = null)
        {
            // Same setup as Util_AreaDetecter. The AreaDetecterWhite mode makes ProcessAreaAuto
            // invert the grayscale image before its histogram and edge steps.
            this.ImageSource = _Source;

            this.PanHist = m_PanHist;
            this.ChartHist = m_ChartHist;

            if (this.PanHist != null) this.PanHist.Visible = true;
            if (this.ChartHist != null) this.ChartHist.Visible = true;

            if (this.PanDiff != null) this.PanDiff.Visible = false;
            if (this.ChartDiff != null) this.ChartDiff.Visible = false;
            if (this.PanGray != null) this.PanGray.Visible = false;
            if (this.ChartGray != null) this.ChartGray.Visible = false;

            this.ModeStart(GraphicsUtilMode.AreaDetecterWhite);
        }

        public void Util_AreaDetecterWhite_Cancel()
        {
            this.ModeEnd(GraphicsWorkFlag.Cancel, GraphicsUtilMode.None);
        }


        // 자동요소 영역 검출 처리 
        protected void ProcessAreaAuto(DrawingItem tt)
        {
            // Debug image dumps to the C drive happen only while a debugger is attached.
            bool Dev = Debugger.IsAttached;
            // HSRect is the crop rectangle in ImageSource pixels, built from the two points in
            // AutoAreaPT.
            RectangleF HSRect = iasm.Graphic.PolygonToRectangeF(this.AutoAreaPT[0], this.AutoAreaPT[1]);
            RectangleF RealRect = iasm.Graphic.PolygonToRectangeF(this.AutoAreaSOUPT[0], this.AutoAreaSOUPT[1]);

            // A selection with zero width or zero height, such as a click without a drag, ends the
            // mode with PrevModeClear before any bitmap is copied or any notification is sent.
            if (HSRect.Width <= 0 || HSRect.Height <= 0)
            {
                this.ModeEnd(GraphicsWorkFlag.PrevModeClear, GraphicsUtilMode.None);
                return;
            }

            // Listeners hear ProcessStart before the crop and filters run; the matching Processing
            // notice comes only after detection.
            HSModeNotify n1 = new HSModeNotify(MODE, GraphicsWorkFlag.ProcessStart, true);
            this.Fire_Hs_ModeNotify(n1);

            // _Temp is a 32bpp ARGB copy of the selection. It later becomes the
            // white-on-transparent mask, so it needs the alpha channel.
            Bitmap _Temp = iasm.Picture.CopyBitmap(this.ImageSource, HSRect, false, PixelFormat.Format32bppArgb);

            if (Dev) _Temp.Save(@"c:\temp.png");

            // 히스토그램 이미지로 변환 

            Bitmap _Data = (Bitmap)_Temp.Clone();
            // The contrast stretch runs on a clone, so _Temp keeps the original pixels until the
            // mask pass overwrites them.
            var filter = new AForge.Imaging.Filters.ContrastStretch();
            filter.ApplyInPlace(_Data);

            // These are the BT.601 luma weights. Apply returns a new 8-bit grayscale bitmap, so
            // the stretched clone can be disposed straight away.
            Grayscale _flter = new Grayscale(0.299f, 0.587f, 0.114f);
            var grayImage = _flter.Apply(_Data);
            _Data.Dispose();
            _Data = null;

            // For the white variant each level v becomes 255 - v, so the histogram and the edge
            // mask below both work on the negated image.
            if (this.MODE == GraphicsUtilMode.AreaDetecterWhite)
            {
                Invert cil = new Invert();
                cil.ApplyInPlace(grayImage);
            }

            // Each gray level indexes hist directly, so HistMax must be at least 256, or
            // hist[gray] goes out of range.
            int HIST_MAX = HistMax;

            // 히스토그램 만들기 
            int[] hist = new int[HIST_MAX];
            for (int i = 0; i < hist.Length; i++) hist[i] = 0;

            Bitmap bm = grayImage;
            int sum = 0;
            int cnt = 0;

            // In the 8-bit grayscale image R, G and B are equal, so their average is the gray
            // level itself. GetPixel is called once per pixel, so the cost grows with the selected
            // area.
            for (int x = 0; x < bm.Width; ++x)
            {
                for (int y = 0; y < bm.Height; ++y)
                {
                    Color clr = bm.GetPixel(x, y);
                    int gray = (int)((clr.R + clr.G + clr.B) / 3.0f);

                    hist[gray]++;

                    sum += gray;
                    cnt++;
                }
            }

            // avg stays 0 for an image with no pixels instead of dividing by zero.
            double avg = 0;
            if (cnt > 0)
                avg = (double)sum / (double)cnt;

            // 최소 및 최대 찾기 
            int maxindex = -500;

            // Scanning upward, maxindex keeps the first non-empty level and minindex keeps the
            // last one, while count is the number of distinct levels present. For levels 10, 40
            // and 200, maxindex is 10, minindex is 200 and count is 3.
            int minindex = 0;
            int count = 0;
            for (int i = 0; i < hist.Length; i++)
            {
                if (hist[i] != 0)
                {
                    if (maxindex == -500) maxindex = i;
                    minindex = i;
                    count++;
                }
            }

            // -500 means no level was found; in that case the value reported is 0.
            if (maxindex == -500) maxindex = 0;

            if (this.ChartHist != null)
            {
                // Series 0 is rebuilt from scratch with one point per level at X = level + 1, and
                // the Y axis is fitted to the tallest bar.
                this.ChartHist.Series[0].Points.Clear();
                this.ChartHist.Series[0].IsValueShownAsLabel = false;

                double max = 0;

                for (int i = 0; i < hist.Length; i++)
                {
                    DataPoint pt = new DataPoint(Convert.ToDouble(i + 1), Convert.ToDouble(hist[i]));
                    this.ChartHist.Series[0].Points.Add(pt);

                    if (max < hist[i]) max = hist[i];
                }
                
                ixlaVel.Chart.SetValueRangeX(this.ChartHist, 0, 255);
                ixlaVel.Chart.SetValueRangeY(this.ChartHist, 0, max);
            }

            if (this.PanHist != null)
            {
                this.PanHist.Text = "ㆍ평균G : " + avg.FormatNumber(0) +
                                " ㆍ최소G:" + minindex.FormatNumber() +
                                " ㆍ최대G:" + maxindex.FormatNumber() +
                                " ㆍ범위:" + (maxindex - minindex).FormatNumber() +
                                " ㆍ데이터수:" + count.FormatNumber();
            }
            // 히스토그램 이미지로 변환 END 

            // 외곽선 잡기 
            var cedf = new AForge.Imaging.Filters.CannyEdgeDetector();
            // Canny runs in place, so from here on grayImage holds edge values, while the
            // histogram above describes the image before edge detection.
            cedf.ApplyInPlace(grayImage);

            if (Dev) grayImage.Save(@"c:\temp1.png");

            // 대비가 강한 요소만 찾기 
            double sum1 = 0.0;
            // maxvalue1 is the mean of the nonzero edge pixels only; zero background pixels are
            // left out so they don't pull the threshold down.
            double maxvalue1 = 0;
            int cnt1 = 0;

            for (int x = 0; x < grayImage.Width; ++x)
            {
                for (int y = 0; y < grayImage.Height; ++y)
                {
                    Color clr = grayImage.GetPixel(x, y);
                    double gray = (clr.R + clr.G + clr.B) / 3.0;

                    if (gray > 0)
                    {
                        sum1 += gray;
                        cnt1++;
                    }
                }
            }

            if (cnt1 > 0)
                maxvalue1 = sum1 / cnt1;

            PointF NULLPT = new PointF(float.MaxValue, float.MaxValue);
            PointF maxpt = new PointF(float.MinValue, float.MinValue);
            List<PointF> lstpt = new List<PointF>();
            List<DoublePoint> dbpt = new List<DoublePoint>();

            // The convex hull accumulator is reset so that points from an earlier run don't join
            // this one.
            this.CovexHullClear();

            Int32 TrueCount = 0;

            for (int x = 0; x < grayImage.Width; ++x)
            {
                for (int y = 0; y < grayImage.Height; ++y)
                {
                    Color clr = grayImage.GetPixel(x, y);
                    double gray = (clr.R + clr.G + clr.B) / 3.0;

                    // Pixels at or below the mean become fully transparent in _Temp, and those
                    // above it become opaque white and are stored with HSRect's origin added,
                    // which puts them in ImageSource coordinates. For example, nonzero values 100
                    // and 200 in equal numbers give a mean of 150, so only the 200 pixels are
                    // kept.
                    if (gray <= maxvalue1)
                        _Temp.SetPixel(x, y, Color.FromArgb(0, 0, 0, 0));
                    else
                    {
                        PointF pt = new PointF(HSRect.Left + x, HSRect.Top + y);

                        this.CovexHullAddPoint(pt);
                        lstpt.Add(pt);
                         
                        TrueCount++;

                        _Temp.SetPixel(x, y, Color.FromArgb(255, 255, 255, 255));
                    }
                }
            }

            // The mask goes to BMPAAM and the item is refreshed, so the detected pixels are drawn
            // before the notification fires.
            this.BMPAAM = _Temp;
            tt.isText = false;

            this.HSItemRefresh(tt);

            if (Dev) _Temp.Save(@"c:\temp2.png");

            this.BlockingUndoRedo = false;

            // Three points are the fewest that can form a polygon. Below that the run sends a null
            // payload and ends with PrevModeClear instead of Complete.
            if (TrueCount >= 3)
            {
                // The hull is found in image coordinates, and each vertex is then mapped with
                // HSTransRealToHsPointReturn, so listeners receive a List<PointF> of the mapped
                // points.
                List<PointF> ll = this.FindConvexPolygon(lstpt).ToList();
                List<PointF> slist = new List<PointF>();
                
                for (int i = 0; i < ll.Count; i++)
                    slist.Add(this.HSTransRealToHsPointReturn(ll[i]));

                object o2 = slist;
                HSModeNotify n = new HSModeNotify(this.MODE, GraphicsWorkFlag.Processing, o2);
                this.Fire_Hs_ModeNotify(n);

                // ShowMessage is read after the event returns, so a handler can turn off the
                // message box.
                if (n.ShowMessage)
                    MessageBox.Show("대상 영역에서 처리한 Area를 검출하였습니다.", "영역검출"
                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (Dev)
                    _Temp.Save(@"c:\temp3.png");
            }
            else
            {
                object o2 = null;
                HSModeNotify n = new HSModeNotify(this.MODE, GraphicsWorkFlag.Processing, o2);
                this.Fire_Hs_ModeNotify(n);

                if (n.ShowMessage)
                    MessageBox.Show("해당 영역에서 정보를 검출하지 못하였습니다.", "영역미검출"
                                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // The temporary drag item is removed whatever the outcome, and the working bitmaps are
            // disposed after that.
            this.HSItemReMove(tt.Key, false);

            // 메모리 정리 
            _Temp.Dispose();
            grayImage.Dispose();

            if (TrueCount >= 3)
                this.ModeEnd(GraphicsWorkFlag.Complete, GraphicsUtilMode.None);
            else
                this.ModeEnd(GraphicsWorkFlag.PrevModeClear, GraphicsUtilMode.None);
        }

        public void SWAP(int a, int b)
        {
            int swap = a;
            a = b;
            b = swap;
        }

        public void SWAP(float a, float b)
        {
            float swap = a;
            a = b;
            b = swap;
        }

        /// <summary>
        /// Swaps two ints by ref; GetLineAvg uses it to put the line endpoints in increasing order.
        /// </summary>
        private static void SwapValues(ref int a, ref int b)
        {
            int swap = a;
            a = b;
            b = swap;
        }
        
        /// <summary>
        /// Averages the gray level of the pixels on the segment from srcPt1 to srcPt2 in Image,
        /// with the endpoints truncated to ints. It steps one pixel at a time along the longer axis
        /// and rounds the other coordinate, so the start pixel is sampled and the end pixel is not.
        /// </summary>
        public double GetLineAvg(PointF srcPt1, PointF srcPt2, Bitmap Image)
        {
            int x0 = (int)srcPt1.X;
            int x1 = (int)srcPt2.X;

            int y0 = (int)srcPt1.Y;
            int y1 = (int)srcPt2.Y;

            long count = 0;
            long gtsource = 0;

            // x가 같을경우 세로로 직선 
            if (x0 == x1)
            {
                // A vertical segment is walked downward once y0 <= y1.
                if (y0 > y1)
                    SwapValues(ref y0, ref y1);

                for (float y = y0; y < y1; y++)
                {
                    count++;

                    Color t1 = Image.GetPixel(x0, (int)y);
                    gtsource = gtsource + (int)((t1.R + t1.G + t1.B) / 3.0f);
                }

                double gva = (double)gtsource / (double)count;

                return gva;
            }

            // x0 differs from x1 here, so the slope is defined. Shallow lines (-1 < a < 1) step in
            // x, and steep ones, including |a| == 1, step in y with the inverse slope.
            float a = (float)(y1 - y0) / (float)(x1 - x0);

            if (-1 < a && a < 1)
            {
                if (x0 > x1)
                {
                    SwapValues(ref x0, ref x1);
                    SwapValues(ref y0, ref y1);
                }


                // Example: (0,0) to (4,2) gives a = 0.5 and y values 0, 0.5, 1, 1.5. Math.Round
                // rounds halves to even, so the samples are (0,0), (1,0), (2,1) and (3,2), and
                // count is 4.
                for (float y = y0, x = x0; x < x1; x++, count++)
                {
                    Color t1 = Image.GetPixel((int)x, (int)Math.Round(y));
                    gtsource = gtsource + (int)((t1.R + t1.G + t1.B) / 3.0f);
                    

                    y = y + a;
                }
            }
            else
            {
                if (y0 > y1)
                {
                    SwapValues(ref x0, ref x1);
                    SwapValues(ref y0, ref y1);
                }

                // Because |a| >= 1 needs a vertical change, y1 differs from y0 here. Example:
                // (0,0) to (1,3) gives a = 1/3 and x values 0, 0.33 and 0.67, which round to
                // sample x = 0, 0, 1 at y = 0, 1, 2.
                a = (float)(x1 - x0) / (float)(y1 - y0);

                float x = x0;

                for (float y = y0; y < y1; y++, count++)
                {
                    Color t1 = Image.GetPixel((int)Math.Round(x), (int)y);
                    gtsource = gtsource + (int)((t1.R + t1.G + t1.B) / 3.0f);

                    x = x + a;
                }
            }

            if (count == 0) return 255;

            return (double)gtsource / (double)count;
        }
        
        /// <summary>
        /// Prepares blob-based detection. Besides the histogram controls it stores AutoAreaFull,
        /// which makes ProcessAreaAutoFull scan the whole image instead of the AutoAreaPT
        /// selection, and AutoAreaPixel, the gap in pixels below which shapes are merged (20 by
        /// default).
        /// </summary>
        public void Util_AutoAreaDetecter(Bitmap _Source
                            , PanelEx m_PanHist = null, Chart m_ChartHist = null
                            , bool m_AutoAreaFull = false, float m_AutoAreaPixel = 20)
        {
            this.ImageSource = _Source;
            this.PanHist = m_PanHist;
            this.ChartHist = m_ChartHist;

            this.AutoAreaFull = m_AutoAreaFull;
            this.AutoAreaPixel = m_AutoAreaPixel;

            if (this.PanHist != null) this.PanHist.Visible = true;
            if (this.ChartHist != null) this.ChartHist.Visible = true;

            if (this.PanDiff != null) this.PanDiff.Visible = false;
            if (this.ChartDiff != null) this.ChartDiff.Visible = false;
            if (this.PanGray != null) this.PanGray.Visible = false;
            if (this.ChartGray != null) this.ChartGray.Visible = false;

            this.ModeStart(GraphicsUtilMode.AutoAreaDetecter);
        }

        public void Util_AutoAreaDetecter_Cancel()
        {
            this.ModeEnd(GraphicsWorkFlag.Cancel, GraphicsUtilMode.None);
        }

        /// <summary>
        /// Measures how close two point sets are, so ProcessAreaAutoFull can decide whether to
        /// merge them. A set with three or more points is treated as a polygon, and any vertex of
        /// the other set inside it returns MinLength 0 with isMerged true at once. When m_PT1
        /// qualifies, only m_PT1 is tried as the container. Otherwise MinLength is the smallest
        /// vertex-to-vertex distance, or float.MaxValue if either set is empty.
        /// </summary>
        public MinLocationResult MinLocation(List<AForge.IntPoint> m_PT1, List<AForge.IntPoint> m_PT2, float MinArea)
        {
            MinLocationResult R = new MinLocationResult();
            R.MinLength = float.MaxValue;

            R.isMerged = false;

            // 무조건 체크 
            if (m_PT1.Count >= 3)
            {
                GraphicsPath buf = new GraphicsPath();
                buf.AddPolygon(ToPoint(m_PT1));
                
                for (int i = 0; i < m_PT2.Count; i++)
                {
                    AForge.IntPoint pt = m_PT2[i];

                    if (buf.IsVisible(new Point(pt.X, pt.Y)))
                    {
                        R.MinLength = 0;
                        R.isMerged = true;

                        return R;
                    }
                }
            }
            else if (m_PT2.Count >= 3)
            {
                GraphicsPath buf = new GraphicsPath();
                buf.AddPolygon(ToPoint(m_PT2));

                for (int i = 0; i < m_PT1.Count; i++)
                {
                    AForge.IntPoint pt = m_PT1[i];

                    if (buf.IsVisible(new Point(pt.X, pt.Y)))
                    {
                        R.MinLength = 0;
                        R.isMerged = true;

                        return R;
                    }
                }
            }

            for (int i = 0; i < m_PT1.Count; i++)
            {
                AForge.IntPoint t1 = m_PT1[i];

                for (int j = 0; j < m_PT2.Count; j++)
                {
                    AForge.IntPoint t2 = m_PT2[j];

                    // Every pair of vertices is compared, which makes m_PT1.Count times
                    // m_PT2.Count calls to HSDistance.
                    float distance = this.HSDistance(new PointF(t1.X, t1.Y), new Point(t2.X, t2.Y));

                    if (distance < R.MinLength)
                    {
                        R.MinLength = distance;
                    }
                }
            }

            // When both sets are polygons that are still farther apart than MinArea,
            // isPolygonAttached makes a second check with MinArea as its tolerance. A hit sets
            // MinLength to exactly MinArea, so the caller's <= test passes.
            if (m_PT1.Count >= 3 && m_PT2.Count >= 3
                && R.MinLength > MinArea)
            {
                if (iasm.Graphic.isPolygonAttached(ToPointF(m_PT1), ToPointF(m_PT2), MinArea))
                {
                    R.MinLength = MinArea;
                    R.isMerged = true;
                }
            }

            return R;
        }

        // 자동요소 영역 검출 처리 
        protected void ProcessAreaAutoFull(DrawingItem tt)
        {
            bool Dev = Debugger.IsAttached;

            RectangleF HSRect = new RectangleF();
            RectangleF RealRect = new RectangleF();
            PointF HSOffsetPoint = new PointF(0, 0);

            // In full mode the whole ImageSource is processed with no offset. Otherwise the
            // AutoAreaPT selection is cropped, and its first point, HSOffsetPoint, is added back
            // to every result point later.
            if (this.AutoAreaFull)
            {
                HSRect = new RectangleF(0, 0, this.ImageSource.Width, this.ImageSource.Height);
                RealRect = iasm.Graphic.PolygonToRectangeF(this.HsStartPoint, this.HSEndpoint);
            }
            else
            {
                HSRect = iasm.Graphic.PolygonToRectangeF(this.AutoAreaPT[0], this.AutoAreaPT[1]);
                RealRect = iasm.Graphic.PolygonToRectangeF(this.AutoAreaSOUPT[0], this.AutoAreaSOUPT[1]);
                HSOffsetPoint = this.AutoAreaPT[0];
            }

            // An empty rectangle ends the mode with PrevModeClear before ProcessStart is sent.
            if (HSRect.Width <= 0 || HSRect.Height <= 0)
            {
                this.ModeEnd(GraphicsWorkFlag.PrevModeClear, GraphicsUtilMode.None);
                return;
            }

            HSModeNotify n1 = new HSModeNotify(MODE, GraphicsWorkFlag.ProcessStart, true);
            this.Fire_Hs_ModeNotify(n1);

            Bitmap _Temp = iasm.Picture.CopyBitmap(this.ImageSource, HSRect, false, PixelFormat.Format32bppArgb);

            if (Dev) _Temp.Save(@"c:\temp.png");

            // 히스토그램 이미지로 변환 

            Bitmap _Data = (Bitmap)_Temp.Clone();

            ContrastStretch filter = new ContrastStretch();
            filter.ApplyInPlace(_Data);

            // This grayscale step uses BT709 weights, unlike the BT.601 weights in
            // ProcessAreaAuto. The new 8-bit image replaces _Data, and the stretched copy is
            // disposed.
            Bitmap _Buf = AForge.Imaging.Filters.Grayscale.CommonAlgorithms.BT709.Apply(_Data);
            _Data.Dispose();
            
            _Data = null;

            _Data = _Buf;
            _Buf = null;

            if (Dev) _Data.Save(@"c:\temp1.png");

            int HIST_MAX = HistMax;

            // 히스토그램 만들기 
            int[] hist = new int[HIST_MAX];
            for (int i = 0; i < hist.Length; i++) hist[i] = 0;

            Bitmap bm = _Data;
            int sum = 0;
            int cnt = 0;

            double ac = 0;
            int WhiteAreaCount = 0;

            // The histogram is built the same way as in ProcessAreaAuto, one bin per gray level,
            // so HistMax must again be at least 256.
            for (int x = 0; x < _Data.Width; ++x)
            {
                for (int y = 0; y < _Data.Height; ++y)
                {
                    Color clr = _Data.GetPixel(x, y);

                    int gray = (int)((clr.R + clr.G + clr.B) / 3.0f);

                    double _wa = (clr.R + clr.G + clr.B) / 3.0;

                    if (_wa > 0)
                    {
                        ac += _wa;
                        WhiteAreaCount++;
                    }

                    hist[gray]++;

                    sum += gray;
                    cnt++;
                }
            }

            double avg = 0;
            if (cnt > 0)
                avg = (double)sum / (double)cnt;

            // 최소 및 최대 찾기 
            int maxindex = -500;

            int minindex = 0;
            int count = 0;
            
            for (int i = 0; i < hist.Length; i++)
            {
                if (hist[i] != 0)
                {
                    if (maxindex == -500) maxindex = i;
                    minindex = i;
                    count++;
                }
            }

            if (maxindex == -500) maxindex = 0;

            if (this.ChartHist != null)
            {
                this.ChartHist.Series[0].Points.Clear();
                this.ChartHist.Series[0].IsValueShownAsLabel = false;

                double max = 0;

                for (int i = 0; i < hist.Length; i++)
                {
                    DataPoint dp = new DataPoint(Convert.ToDouble(i + 1), Convert.ToDouble(hist[i]));
                    this.ChartHist.Series[0].Points.Add(dp);

                    if (max < hist[i]) max = hist[i];
                }

                ixlaVel.Chart.SetValueRangeX(this.ChartHist, 0, 255);
                ixlaVel.Chart.SetValueRangeY(this.ChartHist, 0, max);
            }

            if (this.PanHist != null)
            {
                this.PanHist.Text = "ㆍ평균G : " + avg.FormatNumber(0) +
                                " ㆍ최소G:" + minindex.FormatNumber() +
                                " ㆍ최대G:" + maxindex.FormatNumber() +
                                " ㆍ범위:" + (maxindex - minindex).FormatNumber() +
                                " ㆍ데이터수:" + count.FormatNumber();
            }

            double gvalue = 120;
            
            var cedf = new CannyEdgeDetector();
            // The Canny edges feed BlobCounter, which labels groups of connected nonzero pixels.
            cedf.ApplyInPlace(_Data);

            if (Dev) _Data.Save(@"c:\temp2.png");

            Blob[] blobs;

            // PROCESSING START

            BlobCounter bc = new BlobCounter();
            // Blobs smaller than 2 by 2 pixels are dropped.
            bc.FilterBlobs = true;
            bc.MinWidth = 2;
            bc.MinHeight = 2;
            bc.ProcessImage(_Data);

            blobs = bc.GetObjectsInformation();

            SimpleShapeChecker shapeChecker = new SimpleShapeChecker();

            Pen RedPen = new Pen(Color.Black, 3);
            Pen cycsl = new Pen(Color.Yellow, 3);
            Pen gn = new Pen(Color.Red, 3);
            Pen bl = new Pen(Color.Green, 3);
            Pen pl = new Pen(Color.Blue, 3);

            // blob을 검사 
            List<PointResult> pt = new List<PointResult>();

            // Each blob becomes one PointResult. A circle is stored as Cicle, a quadrilateral of
            // rectangle sub-type as Rectangle, and any other shape as Polygon using the corners
            // the checker produced.
            foreach (var blob in blobs)
            {
                List<AForge.IntPoint> edgePoints = bc.GetBlobsEdgePoints(blob);
                List<AForge.IntPoint> corners = new List<IntPoint>();
                AForge.Point center;
                float radius;

                #region Cicle Check 
                if (shapeChecker.IsCircle(edgePoints, out center, out radius))
                {
                    List<AForge.IntPoint> p = new List<AForge.IntPoint>();

                    // A circle is stored as two points, the corners of its bounding square, so the
                    // merge and hull steps treat it as a box diagonal. For example, center (50,40)
                    // with radius 10 gives (40,30) and (60,50).
                    p.Add(new AForge.IntPoint((int)(center.X - radius), (int)(center.Y - radius)));
                    p.Add(new AForge.IntPoint((int)(center.X + radius), (int)(center.Y + radius)));

                    pt.Add(new PointResult(p, ResultPointType.Cicle));
                }
                else
                {
                    // corners starts empty, so if the checker throws before filling it, nothing is
                    // added. In every branch, results with fewer than two points are skipped.
                    try
                    {
                        if (shapeChecker.IsQuadrilateral(edgePoints, out corners))
                        {
                            // get sub-type of the quadrilateral
                            PolygonSubType subType = shapeChecker.CheckPolygonSubType(corners);

                            if (subType == PolygonSubType.Rectangle)
                            {
                                if (corners.Count >= 2)
                                    pt.Add(new PointResult(corners, ResultPointType.Rectangle));
                            }
                            else
                            {
                                if (corners.Count >= 2)
                                    pt.Add(new PointResult(corners, ResultPointType.Polygon));
                            }
                        }
                        else
                        {
                            if (corners.Count >= 2)
                                pt.Add(new PointResult(corners, ResultPointType.Polygon));
                        }
                    }
                    catch
                    {
                        if (corners.Count >= 2)
                            pt.Add(new PointResult(corners, ResultPointType.Polygon));
                    }
                }
                #endregion
            }

            // Debug drawing on a clone shows each shape before merging, numbered from 1 and
            // colored by type.
            if (Dev)
            {
                Bitmap _T = (Bitmap)_Temp.Clone();
                Graphics graph = Graphics.FromImage(_T);

                for (int i = 0; i < pt.Count; i++)
                {
                    if (pt[i].PT.Count > 0)
                    {
                        RectangleF po = iasm.Graphic.PolygonToRectangeF(ToPointF(pt[i].PT));

                        if (pt[i].PType == ResultPointType.Cicle)
                            graph.DrawEllipse(cycsl, po);
                        else if (pt[i].PType == ResultPointType.Rectangle)
                            graph.DrawPolygon(bl, ToPoint(pt[i].PT));
                        else
                            graph.DrawPolygon(pl, ToPoint(pt[i].PT));

                        graph.DrawString((i + 1).ToString(), this.Font, RedPen.Brush, po.Right, po.Top);
                    }
                }

                graph.Dispose();
                _T.Save(@"c:\temp3.png");
                _T.Dispose();
            }

            // MIN_GAB is the merge distance in pixels, taken from AutoAreaPixel.
            float MIN_GAB = AutoAreaPixel;

            GrahamConvexHull hull = new GrahamConvexHull();

            int PointIndex = 0;

            // Each pass picks the next seed that has not been removed and absorbs every other
            // remaining shape that MinLocation finds close enough. The loop ends when no later
            // seed is left.
            while (true)
            {
                int joinCount = 0;

                PointResult Mart = null;

                // 기본값 찾기 
                for (int j = 0; j < pt.Count; j++)
                {
                    // Seeds are taken only after PointIndex, so the passes move forward through
                    // the list. Because PointIndex starts at 0, the first seed is the entry at
                    // index 1, and entry 0 can only be absorbed into a later seed.
                    if (j <= PointIndex) continue;

                    if (!pt[j].isRemoved)
                    {
                        Mart = pt[j];
                        PointIndex = j;
                        break;
                    }
                }

                if (Mart == null) break;

                for (int i = 0; i < pt.Count; i++)
                {
                    if (pt[i] == Mart) continue;

                    PointResult Marte = pt[i];

                    if (Marte.isRemoved) continue;

                    // 병합이 가능한지 체크 
                    MinLocationResult lenR = this.MinLocation(Mart.PT, Marte.PT, MIN_GAB);

                    // A merge replaces the seed's points with the Graham hull of both sets and
                    // marks the other shape removed. The grown seed is compared with the rest of
                    // the list in the same pass, so chains of nearby shapes collapse into one
                    // polygon. For example, with MIN_GAB 20 a shape 15 pixels away joins, and a
                    // third shape 18 pixels from the grown hull joins as well.
                    if (lenR.isMerged || lenR.MinLength <= MIN_GAB)
                    {
                        List<AForge.IntPoint> newpoint = new List<AForge.IntPoint>();
                        newpoint.AddRange(Mart.PT);
                        newpoint.AddRange(Marte.PT);

                        Mart.PT = hull.FindHull(newpoint);
                        Mart.PType = ResultPointType.Polygon;
                        Mart.isMerged = true;

                        Marte.isMerged = true;
                        Marte.isRemoved = true;

                        joinCount++;
                    }
                }
            }

            // 삭제처리 
            for (int i = 0; i < pt.Count; i++)
            {
                // The loop walks forward and steps i back after each RemoveAt, so the element that
                // shifts into slot i is also checked.
                if (pt[i].isRemoved)
                {
                    pt.RemoveAt(i);
                    i--;
                }
            }

            // Debug drawing on _Temp itself shows the shapes that remain after merging.
            if (Dev)
            {
                int index = 1;

                Graphics graph = Graphics.FromImage(_Temp);

                for (int i = 0; i < pt.Count; i++)
                {
                    RectangleF po = iasm.Graphic.PolygonToRectangeF(ToPointF(pt[i].PT));

                    if (pt[i].PType == ResultPointType.Cicle)
                        graph.DrawEllipse(cycsl, po);
                    else if (pt[i].PType == ResultPointType.Rectangle)
                        graph.DrawPolygon(bl, ToPoint(pt[i].PT));
                    else
                        graph.DrawPolygon(pl, ToPoint(pt[i].PT));

                    graph.DrawString(index.ToString(), this.Font, RedPen.Brush, po.Right, po.Top);

                    index++;
                }

                graph.Dispose();
                _Temp.Save(@"c:\temp4.png");
            }

            // 검출 처리된 결과가 존재하는지 
            if (pt.Count > 0)
            {
                // 전체를 HomeSpace화 
                for (int i = 0; i < pt.Count; i++)
                {
                    // PTHS is rebuilt for each shape: every vertex is shifted by HSOffsetPoint
                    // into ImageSource coordinates and mapped with HSTransRealToHsPointReturn,
                    // while PT keeps the values relative to the crop.
                    pt[i].PTHS.Clear();

                    for (int j = 0; j < pt[i].PT.Count; j++)
                    {
                        AForge.IntPoint p = pt[i].PT[j];
                        pt[i].PTHS.Add(this.HSTransRealToHsPointReturn(new PointF(p.X + HSOffsetPoint.X
                                                                                    , p.Y + HSOffsetPoint.Y)));
                    }
                }

                // The whole List<PointResult> is the payload. When nothing is found, a null cast
                // to string is sent instead.
                object o = pt;
                HSModeNotify n = new HSModeNotify(this.MODE, GraphicsWorkFlag.Processing, o);
                this.Fire_Hs_ModeNotify(n);

                if (n.ShowMessage)
                    MessageBox.Show("대상 영역에서 자동으로 데이터를 검출하였습니다.", "영역검출"
                                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                HSModeNotify n = new HSModeNotify(this.MODE, GraphicsWorkFlag.Processing, (string)null);
                this.Fire_Hs_ModeNotify(n);

                if (n.ShowMessage)
                    MessageBox.Show("자동화 검출을 하지 못하였습니다.", "영역검출"
                                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            RedPen.Dispose();
            cycsl.Dispose();
            gn.Dispose();
            bl.Dispose();
            pl.Dispose();
            _Temp.Dispose();
            _Data.Dispose();

            // Unlike ProcessAreaAuto, this method always ends the mode with Complete, even when
            // nothing was detected.
            this.ModeEnd(GraphicsWorkFlag.Complete, GraphicsUtilMode.None);
        }

        /// <summary>
        /// Converts AForge integer points to System.Drawing points for GraphicsPath.AddPolygon and
        /// DrawPolygon, keeping their order.
        /// </summary>
        public System.Drawing.Point[] ToPoint(List<AForge.IntPoint> pts)
        {
            List<System.Drawing.Point> pp = new List<Point>();

            foreach (AForge.IntPoint p in pts)
            {
                pp.Add(new Point(p.X, p.Y));
            }

            return pp.ToArray();
        }
    }
}
