/*
 * Measures the width of a feature under the last clicked point. A 40 by 40 chip around
 * LastPointData.PtRealPoint is copied from ImageSource, turned to gray, summarised in a histogram,
 * contrast-stretched and enlarged ten times. A scan of 360 line directions through the chip centre
 * picks the direction with the lowest GetLineAvg value. Edges are then searched along the
 * perpendicular axis in a Canny edge map. The width comes from the distance between edge hits or
 * between the steepest gray rise and fall, and the method updates the charts, BMPWWH, LASTWIDTH
 * and the drawing items.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Diagnostics;

using AForge;
using AForge.Imaging;
using AForge.Imaging.Filters;
using sydetro.Type;
using D = System.Drawing;
using De = System.Diagnostics;
using DC = System.Drawing.Color;
using DD = System.Drawing.Drawing2D;
using DI = System.Drawing.Imaging;
using IO = System.IO;
using MB = System.Windows.Forms.MessageBox;
using MBS = System.Windows.Forms.MessageBoxButtons;
using MI = System.Windows.Forms.MessageBoxIcon;
using SD = System.Drawing;
using S = System.String;
using SI = System.Int32;
using System.Windows.Forms.DataVisualization.Charting;
using Series = System.Windows.Forms.DataVisualization.Charting.Series;
using ST = System.Threading;

namespace sydetro.Win.Tool.UI
{
    public partial class GraphicsControl : PanelD
    {

        /// <summary>
        /// isNewVersion picks the edge-distance result with a confidence percentage; when false,
        /// the gradient-profile width is used on its own. The method shows a modal message box
        /// before it returns.
        /// </summary>
        protected void ProcessWideCheck(bool isNewVersion)
        {
            // Debug image and text dumps to the root of drive C are written only while a debugger
            // is attached.
            bool bDebug = De.Debugger.IsAttached;
            RectangleF rangle = iasm.Graphic.PolygonToRectangeF(
                                    HsStartPoint, HSEndpoint);

            // sizePit holds the field size between the two HS points, and percentW/percentH turn a
            // length in chip pixels into that unit. Example: a field 800 wide over a
            // HSPitToscreenSize.X of 400 gives percentW 2, so 10 chip pixels become 20.
            PointF sizePit = new PointF(rangle.Width, rangle.Height);
            float percentW = sizePit.X / HSPitToscreenSize.X;
            float percentH = sizePit.Y / HSPitToscreenSize.Y;

            // The chip is 40 by 40 source pixels centred on the real-image point, so its centre
            // sits at (20, 20) in chip coordinates.
            float radiusW = 20;
            float radiusH = 20;
            RectangleF ChipRect = new RectangleF(LastPointData.PtRealPoint.X - radiusW,
                LastPointData.PtRealPoint.Y - radiusH, radiusW * 2, radiusH * 2);

            // A chip with no area ends the mode and returns before any bitmap or drawing item is
            // created.
            if (ChipRect.Width <= 0 || ChipRect.Height <= 0)
            {
                ModeEnd(GraphicsWorkFlag.PrevModeClear, GraphicsUtilMode.None);
                return;
            }

            // Holding Ctrl while this runs limits the direction scan to the single 90-degree line
            // instead of searching for the lowest average.
            bool isCtrl = false;
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control) isCtrl = true;

            // The previous enlarged chip is released here; BMPWWH gets the new one after the
            // direction scan.
            if (BMPWWH != null)
            {
                BMPWWH.Dispose(); BMPWWH = null;
            }
            BMPWWH = null;

            // b stays alive until the end of the method, where it is saved in debug and disposed.
            Bitmap b = iasm.Picture.CopyBitmap(this.ImageSource, ChipRect, false, PixelFormat.Format32bppArgb);
            if (bDebug) b.Save(@"c:\temp.png");

            // The chip radius in the CurrentPoint coordinate space used by drawing items, so the
            // outline on screen covers the copied chip. Example: percentW 2 gives ChipWRadius 40.
            float ChipWRadius = (radiusW * percentW);
            float ChipHRadius = (radiusH * percentH);

            // A temporary outline of the sampled area, removed by HSItemReMove at the end; Refresh
            // makes it visible while the measurement runs.
            DrawingItem sampleArea = HSAddItemDrawRectangleFill("FWIDTH", "대상영역", "FWIDTH",
                                             new PointF(
                                            LastPointData.CurrentPoint.X - ChipWRadius,
                                            LastPointData.CurrentPoint.Y - ChipHRadius),
                                              new PointF(
                                            LastPointData.CurrentPoint.X + ChipWRadius,
                                            LastPointData.CurrentPoint.Y + ChipHRadius),
                                            Color.Transparent, Color.White, 1, 255, true, false, false, true, null, null);

            this.Refresh();

            Bitmap work = (Bitmap)b.Clone();

            // The common BT.601 luma weights; the same filter instance converts the enlarged chip
            // later.
            AForge.Imaging.Filters.Grayscale fgray = new AForge.Imaging.Filters.Grayscale(
                                                  0.2989f, 0.5870f, 0.1140f);

            // work is a clone used only as input to the gray filter and is disposed at once; bg
            // feeds the histogram and the contrast stretch.
            Bitmap bg = fgray.Apply(work);
            work.Dispose(); work = null;

            // One bin per gray level; HistMax must exceed 255 because gray values up to 255 index
            // it.
            int[] histogram = new int[HistMax];
            for (int i = 0; i < histogram.Length; i++) histogram[i] = 0;

            Bitmap bw = bg;
            int avg = 0;
            int avgCnt = 0;

            // sw builds a text table of the chip: a size and field header, a column-number row, an
            // underline nine characters longer than that row, then one row of three-digit gray
            // values per image line. It is written to disk only in debug.
            StringWriter sw = new StringWriter();
            sw.Write("ㆍ넓이:" + bw.Width.FormatNumber() + "  ");
            sw.Write("ㆍ높이:" + bw.Height.FormatNumber() + "  ");
            sw.Write("ㆍFovX:" + sizePit.X.FormatNumber(0) + "  ");
            sw.Write("ㆍFovY:" + sizePit.Y.FormatNumber(0) + "  ");
            sw.WriteLine();

            StringWriter sc = new StringWriter();
            sc.Write("Colume\t\t");
            for (int x = 0; x < bw.Width; x++)
            {
                sc.Write(ExtensionString.ToSpaceString((x + 1).ToTrim(), 3, " ", false) + " ");
            }
            sw.WriteLine(sc);
            sw.WriteLine(iasm.Convert.ToSpaceString("",
                    sc.ToTrim().Length + 9, "_", true));
            for (int y = 0; y < bw.Height; y++)
            {
                sw.Write("Line" + (y + 1).ToZeroString(2) + "\t\t");
                for (int x = 0; x < bw.Width; x++)
                {
                    // Averaging the three channels gives a level from 0 to 255 that is used for
                    // the table, the histogram and the running mean.
                    System.Drawing.Color clr = bw.GetPixel(x, y);
                    int GrayValue = (int)((clr.R + clr.G + clr.B) / 3);

                    sw.Write(GrayValue.ToZeroString(3) + " ");
                    histogram[GrayValue]++;
                    avg += GrayValue;
                    avgCnt++;
                }
                sw.WriteLine();
            }

            if (bDebug) iasm.File.SaveText(@"c:\WidthGray.txt", sw);
            if (bDebug) bw.Save(@"c:\WidthGray.png");

            double avgw = 0;
            if (avgCnt > 0) avgw = (double)avg / (double)avgCnt;
            // -500 means no bin seen yet. The first nonzero bin sets minW, each later nonzero bin
            // overwrites maxW, and cntW counts the distinct gray levels present. Example: pixels
            // at levels 40, 40 and 90 give minW 40, maxW 90, cntW 2. An empty histogram leaves
            // minW at 0.
            int minW = -500;
            int maxW = 0;
            int cntW = 0;
            for (int i = 0; i < histogram.Length; i++)
            {
                if (histogram[i] != 0)
                {
                    if (minW == -500) minW = i;
                    maxW = i;
                    cntW++;
                }
            }
            if (minW == -500) minW = 0;

            // Bins are plotted at x = level + 1, and the Y axis is scaled to the tallest bin.
            if (ChartHist != null)
            {
                ChartHist.Series[0].Points.Clear();
                ChartHist.Series[0].IsValueShownAsLabel = false;

                double Max = 0;
                for (int i = 0; i < histogram.Length; i++)
                {
                    DataPoint point = new DataPoint((i + 1), histogram[i]);
                    ChartHist.Series[0].Points.Add(point);
                    if (Max < histogram[i])
                    {
                        Max = histogram[i];
                    }
                }
                ixlaVel.Chart.SetValueRangeX(ChartHist, 0, 255);
                ixlaVel.Chart.SetValueRangeY(ChartHist, 0, Max);
            }

            // Shows the mean, minimum, maximum, range and count of distinct levels; the same range
            // later decides the 0.4 width correction.
            if (PanHist != null)
            {
                PanHist.Text = "ㆍ평균G : " +
                                    avgw.FormatNumber(0) +
                                    " ㆍ최소G:" + minW.FormatNumber() +
                                    " ㆍ최대G:" + maxW.FormatNumber() +
                                    " ㆍ범위:" + (maxW - minW).FormatNumber() +
                                    " ㆍ데이터수:" + cntW.FormatNumber();
            }

            // The stretched chip bi is what the direction scan samples and what gets enlarged; bg
            // is not needed after this.
            ContrastStretch cs = new ContrastStretch();
            Bitmap bi = cs.Apply(bg);

            bg.Dispose(); bg = null;

            if (bDebug) bi.Save(@"c:\temp1.png");

            // Chip-space centre plus the endpoints of the chosen line (A/B) and its perpendicular
            // (Samll); the _Org variants hold the same lines in CurrentPoint space for drawing.
            PointF CenterPointF = new PointF(ChipRect.Width / 2, ChipRect.Height / 2);
            PointF Point_A = new PointF(0, 0);
            PointF Point_B = new PointF(0, 0);
            PointF PointSamll_A = new PointF(0, 0);
            PointF PointSamll_B = new PointF(0, 0);
            PointF Point_A_Org = new PointF(0, 0);
            PointF Point_B_Org = new PointF(0, 0);
            PointF PointSamll_A_Org = new PointF(0, 0);
            PointF PointSamll_B_Org = new PointF(0, 0);

            // The stretched chip is scaled up tenfold in each direction with high-quality
            // interpolation, so one step in the edge search is a tenth of a source pixel.
            int zoom = 10;
            Bitmap zoomBmp = new Bitmap(bi.Width * zoom, bi.Height * zoom);
            Graphics zg = Graphics.FromImage(zoomBmp);
            zg.CompositingQuality = CompositingQuality.HighQuality;
            zg.CompositingMode = CompositingMode.SourceCopy;
            zg.InterpolationMode = InterpolationMode.High;
            zg.PixelOffsetMode = PixelOffsetMode.HighQuality;
            zg.SmoothingMode = SmoothingMode.HighQuality;
            zg.DrawImage(bi, new RectangleF(0, 0, zoomBmp.Width, zoomBmp.Height),
                new RectangleF(0, 0, bi.Width, bi.Height), GraphicsUnit.Pixel);

            // MaxLine starts at 255, so a direction is taken only if GetLineAvg returns less than
            // 255. If none does, MaxWidthPoint_Angle stays -255 and every point stays at the
            // origin.
            double MaxLine = 255;
            int MaxWidthPoint_Angle = -255;
            int data_gg = 0;


            // Each pass tests a line through the chip centre at angle i + 1 degrees, with
            // endpoints 10 pixels out on opposite sides.
            for (int i = 0; i < 360; i++)
            {
                if (isCtrl == true)
                {
                    if (i != 89) continue;
                }

                double radian = (i + 1) * Math.PI / 180.0;
                float xx = (float)(radiusW / 2 * Math.Cos(radian));
                float yy = (float)(radiusH / 2 * Math.Sin(radian));
                PointF CP_A = new PointF(CenterPointF.X + xx, CenterPointF.Y + yy);
                PointF CP_B = new PointF(CenterPointF.X - xx, CenterPointF.Y - yy);
                // Directions where either offset is exactly zero are skipped.
                if (xx == 0 || yy == 0) continue; // 의미없는 라인은 무시한다.

                double lineavg = GetLineAvg(CP_A, CP_B, bi);
                // Keeps the direction with the lowest GetLineAvg value; in Ctrl mode the single
                // 90-degree pass is taken whatever its value.
                if (isCtrl || MaxLine > lineavg)
                {
                    MaxLine = lineavg;
                    Point_A = CP_A;
                    Point_B = CP_B;
                    // The perpendicular, 90 degrees further on, is the axis along which the width
                    // is measured. Example: a lowest line at 30 degrees (i = 29) gives
                    // MaxWidthPoint_Angle 120.
                    double radianS = ((i + 1 + 90) * Math.PI / 180.0);
                    float xxS = (float)(radiusW / 2 * Math.Cos(radianS));
                    float yyS = (float)(radiusH / 2 * Math.Sin(radianS));
                    PointF CP_AS = new PointF(CenterPointF.X + xxS, CenterPointF.Y + yyS);
                    PointF CP_BS = new PointF(CenterPointF.X - xxS, CenterPointF.Y - yyS);
                    PointSamll_A = CP_AS;
                    PointSamll_B = CP_BS;

                    // The same angles are applied with half the screen-space chip radius around
                    // CurrentPoint, so the drawn red and yellow lines lie over the chip lines.
                    xx = (float)(ChipWRadius / 2 * Math.Cos(radian));
                    yy = (float)(ChipHRadius / 2 * Math.Sin(radian));
                    Point_A_Org = new PointF(LastPointData.CurrentPoint.X + xx, LastPointData.CurrentPoint.Y + yy);
                    Point_B_Org = new PointF(LastPointData.CurrentPoint.X - xx, LastPointData.CurrentPoint.Y - yy);

                    xxS = (float)(ChipWRadius / 2 * Math.Cos(radianS));
                    yyS = (float)(ChipHRadius / 2 * Math.Sin(radianS));
                    PointSamll_A_Org = new PointF(LastPointData.CurrentPoint.X + xxS, LastPointData.CurrentPoint.Y + yyS);
                    PointSamll_B_Org = new PointF(LastPointData.CurrentPoint.X - xxS, LastPointData.CurrentPoint.Y - yyS);

                    MaxWidthPoint_Angle = i + 1 + 90;
                    data_gg = i;
                }

                // In Ctrl mode only one direction is evaluated.
                if (isCtrl)
                {
                    break;
                }
            }
            zg.Dispose();
            if (bDebug) zoomBmp.Save(@"c:\temp2.png");

            // zoomGray supplies gray levels for the profile; edge is a Canny edge map of a copy,
            // in which nonzero pixels mark edges.
            Bitmap zoomGray = fgray.Apply(zoomBmp);
            Bitmap edge = (Bitmap)zoomGray.Clone();
            CannyEdgeDetector canny = new CannyEdgeDetector();
            canny.ApplyInPlace(edge);

            // BMPWWH takes ownership of zoomBmp, which is then marked with blue and yellow dots
            // below; this method does not dispose it.
            BMPWWH = zoomBmp;
            sampleArea.isText = false;

            string nameA;
            string nameB;
            // Increments WidthCount until an unused A name is found, so repeated measurements get
            // distinct item names; only the A name is checked.
            do
            {
                WidthCount++;
                nameA = "Width" + WidthCount.ToString() + "A";
                nameB = "Width" + WidthCount.ToString() + "B";
            } while (HSItemExist(nameA));

            // Red line: the chosen lowest-average direction. Yellow line de: the perpendicular
            // measuring axis, which carries the result text in StringData at the end.
            DrawingItem div = HSAddItemDrawLine(nameA, "두께기울기", "WidthChecker",
                    new PointF[] { Point_A_Org, Point_B_Org }, 1.0f,
                    Color.Red, 255, true, false, false, false, null, null);

            DrawingItem de = HSAddItemDrawLine(nameB, "", "WidthChecker",
                    new PointF[] { PointSamll_A_Org, PointSamll_B_Org }, 1.0f,
                    Color.Yellow, 255, true, false, false, false, null, null);

            this.Refresh();

            PointF MaxPoint = new PointF(0, 0);
            PointF MinPoint = new PointF(0, 0);

            // Centre of the enlarged edge image, marked with a 2 by 2 blue dot on zoomBmp.
            PointF centerPoint = new PointF((float)(edge.Width / 2), (float)(edge.Height / 2));
            zoomBmp.SetPixel((int)centerPoint.X, (int)centerPoint.Y, Color.Blue);
            zoomBmp.SetPixel((int)centerPoint.X + 1, (int)centerPoint.Y, Color.Blue);
            zoomBmp.SetPixel((int)centerPoint.X, (int)centerPoint.Y + 1, Color.Blue);
            zoomBmp.SetPixel((int)centerPoint.X + 1, (int)centerPoint.Y + 1, Color.Blue);

            // Up to diff_len rotations of one degree each are tried, starting from the measuring
            // axis. diff_area is the reach on each side: 20 × 10 × 0.9 = 180 enlarged pixels.
            int diff_c = 1;
            int diff_len = 30;
            int diff_degree_max = 0;

            int diff_area = (int)(radiusW * zoom * 0.9f);


            // The profile arrays have one slot per enlarged pixel from -180 to +180 along the
            // axis, with the centre at index 180; bGrayWork flags which slots hold data.
            bool[] bGrayWork = new bool[diff_area * 2 + 1];
            int[] pixelGrayArray = new int[diff_area * 2 + 1];
            float[] pixelDivArray = new float[diff_area * 2 + 1];
            int pizelCenter = (int)(pixelGrayArray.Length / 2.0);
            Color pixelColor = zoomGray.GetPixel((int)centerPoint.X, (int)centerPoint.Y);
            pixelGrayArray[pizelCenter] = (int)((pixelColor.R + pixelColor.G + pixelColor.B) / 3);
            bGrayWork[pizelCenter] = true;

            int minGrayIndex = int.MaxValue;
            int maxGrayIndex = int.MinValue;
            PointF maxGrayPoint = new PointF();
            PointF minGrayPoint = new PointF();

            // Rotation i_len adds i_len degrees to the axis. The step along the axis is 1 pixel on
            // the first rotation, 3 for rotations 1 to 5, and 5 after that.
            for (int i_len = 0; i_len < diff_len; i_len++)
            {
                // Reset for each rotation, so the index values left after the loop belong to the
                // last rotation tried.
                minGrayIndex = int.MaxValue;
                maxGrayIndex = int.MinValue;
                if (i_len > 5)
                {
                    diff_c = 5;
                }
                else if (i_len > 0)
                {
                    diff_c = 3;
                }


                MaxPoint = new PointF();
                MinPoint = new PointF();
                double radian_diff = (MaxWidthPoint_Angle + i_len) * Math.PI / 180.0;

                // Walks outward from the centre in both directions at once; the first nonzero edge
                // pixel on each side becomes MaxPoint (forward) or MinPoint (backward).
                for (int j_len = 0; j_len < diff_area; j_len += diff_c)
                {
                    // Any exception in a step, such as a pixel read outside the image, is
                    // swallowed and that step is skipped.
                    try
                    {
                        float xxx = (float)((j_len + 1) * Math.Cos(radian_diff));
                        float yyy = (float)((j_len + 1) * Math.Sin(radian_diff));
                        PointF CP_AA = new PointF(centerPoint.X + xxx, centerPoint.Y + yyy);
                        PointF CP_BB = new PointF(centerPoint.X - xxx, centerPoint.Y - yyy);

                        Color CP_AA_Color = edge.GetPixel((int)CP_AA.X, (int)CP_AA.Y);
                        Color CP_BB_Color = edge.GetPixel((int)CP_BB.X, (int)CP_BB.Y);

                        double CP_AA_Gray = ((CP_AA_Color.R + CP_AA_Color.G + CP_AA_Color.B) / 3.0);
                        double CP_BB_Gray = ((CP_BB_Color.R + CP_BB_Color.G + CP_BB_Color.B) / 3.0);

                        Color CP_AA_ColorOrg = zoomGray.GetPixel((int)CP_AA.X, (int)CP_AA.Y);
                        Color CP_BB_ColorOrg = zoomGray.GetPixel((int)CP_BB.X, (int)CP_BB.Y);

                        int CP_AA_GrayOrg = (int)((CP_AA_ColorOrg.R + CP_AA_ColorOrg.G + CP_AA_ColorOrg.B) / 3.0);
                        int CP_BB_GrayOrg = (int)((CP_BB_ColorOrg.R + CP_BB_ColorOrg.G + CP_BB_ColorOrg.B) / 3.0);

                        // Only the first rotation, which steps one pixel at a time, fills the gray
                        // profile, so the profile always runs along the unrotated axis.
                        if (i_len == 0)
                        {

                            pixelGrayArray[pizelCenter + (j_len + 1)] = CP_AA_GrayOrg;
                            pixelGrayArray[pizelCenter - (j_len + 1)] = CP_BB_GrayOrg;

                            pixelDivArray[pizelCenter + (j_len + 1)] = (float)(((double)xxx / zoom * percentW).ToString("0.0000")).ToFloat();
                            pixelDivArray[pizelCenter - (j_len + 1)] = (float)(((double)yyy / zoom * percentH).ToString("0.0000")).ToFloat();

                            bGrayWork[pizelCenter + (j_len + 1)] = true;
                            bGrayWork[pizelCenter - (j_len + 1)] = true;

                            maxGrayPoint = CP_AA;
                            minGrayPoint = CP_BB;
                        }




                        // A zero point doubles as not found yet, so an edge hit exactly at the
                        // origin would not count.
                        if (CP_AA_Gray > 0 && (MaxPoint.X == 0 && MaxPoint.Y == 0))
                        {
                            MaxPoint = CP_AA;
                            maxGrayIndex = pizelCenter + (j_len + 1);
                        }

                        if (CP_BB_Gray > 0 && (MinPoint.X == 0 && MinPoint.Y == 0))
                        {
                            MinPoint = CP_BB;
                            minGrayIndex = pizelCenter - (j_len + 1);
                        }
                    }
                    catch
                    {
                    }
                }

                // Both edges must be found on the same rotation to stop, and the hits get yellow
                // dots. diff_degree_max keeps the rotation count used, which later becomes the
                // confidence figure.
                diff_degree_max = i_len;
                if
                    (MaxPoint.X != 0 && MaxPoint.Y != 0 &&
                     MinPoint.X != 0 && MinPoint.Y != 0
                )
                {
                    zoomBmp.SetPixel((int)MaxPoint.X, (int)MaxPoint.Y, Color.Yellow);
                    zoomBmp.SetPixel((int)MaxPoint.X + 1, (int)MaxPoint.Y, Color.Yellow);
                    zoomBmp.SetPixel((int)MaxPoint.X, (int)MaxPoint.Y + 1, Color.Yellow);
                    zoomBmp.SetPixel((int)MaxPoint.X + 1, (int)MaxPoint.Y + 1, Color.Yellow);
                    zoomBmp.SetPixel((int)MinPoint.X, (int)MinPoint.Y, Color.Yellow);
                    zoomBmp.SetPixel((int)MinPoint.X + 1, (int)MinPoint.Y, Color.Yellow);
                    zoomBmp.SetPixel((int)MinPoint.X, (int)MinPoint.Y + 1, Color.Yellow);
                    zoomBmp.SetPixel((int)MinPoint.X + 1, (int)MinPoint.Y + 1, Color.Yellow);
                    break;
                }

                // Clearing after a failed rotation means that if no rotation succeeds, both points
                // end at the origin and the new-version branch reports an approximate or failed
                // result.
                MaxPoint = new PointF(0, 0);
                MinPoint = new PointF(0, 0);

            }


            if (bDebug) zoomBmp.Save(@"c:\temp_point.png");

            // grayDiffArray holds the forward difference of the profile: next slot minus current
            // slot.
            float[] grayDiffArray = new float[diff_area * 2 + 1];

            double DiffMax = double.MinValue;
            double DiffMin = double.MaxValue;
            int DiffMin_Point = 0;
            int DiffMax_Point = 0;
            // Each chart is given three series: 0 for the profile or difference curve, 1 for
            // edge-hit markers and 2 for gradient-extreme markers.
            if (ChartGray != null)
            {
                if (ChartGray.Series.Count < 2)
                {
                    Series ser = new Series();
                    ser.Name = "Series2";
                    ChartGray.Series.Add(ser);
                }
                if (ChartGray.Series.Count < 3)
                {
                    Series ser = new Series();
                    ser.Name = "Series3";
                    ChartGray.Series.Add(ser);
                }
                ChartGray.Series[0].ChartType = SeriesChartType.Column;
                ChartGray.Series[0].Points.Clear();
                ChartGray.Series[0].IsValueShownAsLabel = false;

                ChartGray.Series[1].ChartType = SeriesChartType.Line;
                ChartGray.Series[1].Points.Clear();
                ChartGray.Series[1].IsValueShownAsLabel = true;
                ChartGray.Series[2].ChartType = SeriesChartType.Line;
                ChartGray.Series[2].Points.Clear();
                ChartGray.Series[2].IsValueShownAsLabel = true;
            }

            if (ChartDiff != null)
            {
                if (ChartDiff.Series.Count < 2)
                {
                    Series ser = new Series();
                    ser.Name = "Series2";
                    ChartDiff.Series.Add(ser);
                }
                if (ChartDiff.Series.Count < 3)
                {
                    Series ser = new Series();
                    ser.Name = "Series3";
                    ChartDiff.Series.Add(ser);
                }
                ChartDiff.Series[0].ChartType = SeriesChartType.Line;
                ChartDiff.Series[0].Points.Clear();
                ChartDiff.Series[0].IsValueShownAsLabel = false;

                ChartDiff.Series[1].ChartType = SeriesChartType.Line;
                ChartDiff.Series[1].Points.Clear();
                ChartDiff.Series[1].IsValueShownAsLabel = true;
                ChartDiff.Series[2].ChartType = SeriesChartType.Line;
                ChartDiff.Series[2].Points.Clear();
                ChartDiff.Series[2].IsValueShownAsLabel = true;
            }

            int CntTrue = 0;

            // Only filled slots that have a following slot are plotted, so the last slot is
            // skipped. DiffMax_Point ends at the steepest rise and DiffMin_Point at the steepest
            // fall. Example: values 40 then 200 at slots 100 and 101 give 160 at slot 100.
            for (int i = 0; i < pixelGrayArray.Length; i++)
            {
                if (bGrayWork[i] == false) continue;

                try
                {
                    if ((i + 1) < pixelGrayArray.Length)
                    {
                        // When the next slot is unfilled, the difference is taken as zero but the
                        // slot is still counted and plotted.
                        if (bGrayWork[i] == true && bGrayWork[i + 1] == true)
                        {
                            grayDiffArray[i] = pixelGrayArray[i + 1] - pixelGrayArray[i];
                        }
                        else
                        {
                            grayDiffArray[i] = 0.0f;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                catch
                {
                    continue;
                }
                CntTrue++;

                if (ChartDiff != null)
                {
                    DataPoint dp = new DataPoint(i, grayDiffArray[i]);
                    ChartDiff.Series[0].Points.Add(dp);
                }

                if (ChartGray != null)
                {
                    DataPoint gp = new DataPoint(i, pixelGrayArray[i]);
                    ChartGray.Series[0].Points.Add(gp);
                }


                if (DiffMax < grayDiffArray[i])
                {
                    DiffMax = grayDiffArray[i];
                    DiffMax_Point = i;
                }
                if (DiffMin > grayDiffArray[i])
                {
                    DiffMin = grayDiffArray[i];
                    DiffMin_Point = i;
                }
            }

            if (ChartGray != null)
            {
                ixlaVel.Chart.SetValueRangeX(ChartGray, true, true);
                ixlaVel.Chart.SetValueRangeY(ChartGray, 0, 255);
            }

            if (ChartDiff != null)
            {
                ixlaVel.Chart.SetValueRangeX(ChartDiff, true, true);

                ixlaVel.Chart.SetValueRangeY(ChartDiff, true, true);
            }

            // lb_wd_len is the gradient width: the slot distance from steepest fall to steepest
            // rise, divided by the zoom and scaled by percentW. It is negative when the rise comes
            // first. Example: slots 230 and 130 give 100, then 10, then 20 with percentW 2.
            // lb_wd_final is the edge-hit distance, scaled the same way.
            double lb_wd = HSDistance(maxGrayPoint, minGrayPoint);
            double lb_wd_count = DiffMax_Point - DiffMin_Point;
            double lb_wd_len = (lb_wd_count / zoom) * percentW;
            double lb_wd_final = (HSDistance(MaxPoint, MinPoint) / zoom) * percentW;
            // The old mode takes the gradient width as the final value.
            if (!isNewVersion)
            {
                lb_wd_final = lb_wd_len;
            }

            bool isEquel = false;
            if (((double)lb_wd_len).FormatNumber(2) == ((double)lb_wd_final).FormatNumber(2)) isEquel = true;

            LASTWIDTH = lb_wd_final;

            // When the chip's gray levels span 60 or less, both widths are multiplied by 0.4.
            // Example: a final width of 20 becomes a LASTWIDTH of 8.
            if ((maxW - minW) <= 60)
            {
                LASTWIDTH = lb_wd_final * 0.4f;
                lb_wd_len = lb_wd_len * 0.4f;
            }
            else
            {
                LASTWIDTH = lb_wd_final;
            }

            // edge and zoomGray are released here, while zoomBmp lives on in BMPWWH.
            if (bDebug) edge.Save(@"c:\temp_test.png");
            edge.Dispose(); edge = null;

            zoomGray.Dispose(); zoomGray = null;


            // isLinePoint chooses the chart markers: the first edge hits (series 1) or the
            // steepest fall and rise (series 2). It is false here, so both modes mark the gradient
            // extremes.
            bool isLinePoint = false;

            if (ChartGray != null)
            {
                int[] hh = pixelGrayArray;

                if (isNewVersion)
                {

                    if (isLinePoint)
                    {
                        if
                        (
                             minGrayIndex >= 0
                             &&
                            (minGrayIndex < hh.Length)
                        )
                        {
                            DataPoint dp = new DataPoint(minGrayIndex, hh[minGrayIndex]);
                            dp.BorderColor = Color.Red;
                            ChartGray.Series[1].Points.Add(dp);
                        }

                        if
                        (
                            maxGrayIndex >= 0
                             &&
                            (maxGrayIndex < hh.Length)
                        )
                        {
                            DataPoint dp = new DataPoint(maxGrayIndex, hh[maxGrayIndex]);
                            dp.BorderColor = Color.Red;
                            ChartGray.Series[1].Points.Add(dp);
                        }
                    }
                    else
                    {
                        if (DiffMin_Point >= 0 && DiffMin_Point < hh.Length)
                        {
                            DataPoint dpMin = new DataPoint(DiffMin_Point, hh[DiffMin_Point]);
                            dpMin.BorderColor = Color.Red;
                            ChartGray.Series[2].Points.Add(dpMin);
                        }
                        if (DiffMax_Point >= 0 && DiffMax_Point < hh.Length)
                        {
                            DataPoint dpMax = new DataPoint(DiffMax_Point, hh[DiffMax_Point]);
                            dpMax.BorderColor = Color.Red;
                            ChartGray.Series[2].Points.Add(dpMax);
                        }
                    }
                }
                else
                {
                    if (DiffMin_Point >= 0 && DiffMin_Point < hh.Length)
                    {
                        DataPoint dpMin = new DataPoint(DiffMin_Point, hh[DiffMin_Point]);
                        dpMin.BorderColor = Color.Red;
                        ChartGray.Series[2].Points.Add(dpMin);
                    }
                    if (DiffMax_Point >= 0 && DiffMax_Point < hh.Length)
                    {
                        DataPoint dpMax = new DataPoint(DiffMax_Point, hh[DiffMax_Point]);
                        dpMax.BorderColor = Color.Red;
                        ChartGray.Series[2].Points.Add(dpMax);
                    }
                }

            }

            // Same markers as on ChartGray, placed on the difference curve.
            if (ChartDiff != null)
            {
                float[] hh = grayDiffArray;
                if (isNewVersion)
                {
                    if (isLinePoint)
                    {
                        if
                        (
                             minGrayIndex >= 0
                             &&
                            (minGrayIndex < hh.Length)
                        )
                        {
                            DataPoint dp = new DataPoint(minGrayIndex, hh[minGrayIndex]);
                            dp.BorderColor = Color.Red;
                            ChartDiff.Series[1].Points.Add(dp);
                        }

                        if
                        (
                             maxGrayIndex >= 0
                             &&
                            (maxGrayIndex < hh.Length)
                        )
                        {
                            DataPoint dp = new DataPoint(maxGrayIndex, hh[maxGrayIndex]);
                            dp.BorderColor = Color.Red;
                            ChartDiff.Series[1].Points.Add(dp);
                        }
                    }
                    else
                    {
                        if (DiffMin_Point >= 0 && DiffMin_Point < hh.Length)
                        {
                            DataPoint dpMin = new DataPoint(DiffMin_Point, hh[DiffMin_Point]);
                            dpMin.BorderColor = Color.Red;
                            ChartDiff.Series[2].Points.Add(dpMin);
                        }
                        if (DiffMax_Point >= 0 && DiffMax_Point < hh.Length)
                        {
                            DataPoint dpMax = new DataPoint(DiffMax_Point, hh[DiffMax_Point]);
                            dpMax.BorderColor = Color.Red;
                            ChartDiff.Series[2].Points.Add(dpMax);
                        }
                    }
                }
                else
                {
                    if (DiffMin_Point >= 0 && DiffMin_Point < hh.Length)
                    {
                        DataPoint dpMin = new DataPoint(DiffMin_Point, hh[DiffMin_Point]);
                        dpMin.BorderColor = Color.Red;
                        ChartDiff.Series[2].Points.Add(dpMin);
                    }
                    if (DiffMax_Point >= 0 && DiffMax_Point < hh.Length)
                    {
                        DataPoint dpMax = new DataPoint(DiffMax_Point, hh[DiffMax_Point]);
                        dpMax.BorderColor = Color.Red;
                        ChartDiff.Series[2].Points.Add(dpMax);
                    }
                }
            }

            // StringData holds the display text and a status code: 0 for a new-version result, 1
            // for an old-version result, 3 for failure. The percentage is (30 - rotations used) /
            // 30 × 100, so hits on the first rotation give 100% and hits on rotation 6 give 80%.
            if (isNewVersion)
            {
                if (MinPoint.X != 0 && MinPoint.Y != 0 &&
                     MaxPoint.X != 0 && MaxPoint.Y != 0
                    )
                {
                    de.StringData = new string[] { LASTWIDTH.FormatNumber(2) + TransUnit + " , " + (((float)diff_len - diff_degree_max) / diff_len * 100).ToString("0") + "%", "0" };
                    MB.Show("두께가 추출되었습니다. " + de.StringData[0], "추출완료", MBS.OK, MI.Information);
                }
                else
                {
                    // Without both edge hits, a positive gradient width is reported as an
                    // approximation with the prefix text; otherwise the measurement fails.
                    if (lb_wd_len > 0)
                    {
                        de.StringData = new string[] { "[근사]" + lb_wd_len.FormatNumber(2) + TransUnit + " , " + (((float)diff_len - diff_degree_max) / diff_len * 100).ToString("0") + "%", "0" };
                        MB.Show("근사 결과가 추출되었습니다. " + de.StringData[0], "추출완료", MBS.OK, MI.Information);
                    }
                    else
                    {
                        de.StringData = new string[] { "추출실패", "3" };
                        MB.Show("두께를 추출하지 못하였습니다. 확대하신후 정확히 클릭해 주시기 바랍니다. ", "검출실패", MBS.OK, MI.Warning);
                    }
                }
            }
            else
            {
                // In the old mode only the gradient width decides success.
                if (lb_wd_len > 0)
                {
                    de.StringData = new string[] { lb_wd_len.FormatNumber(2) + TransUnit, "1" };
                    MB.Show(" 미분 방식 결과가 추출되었습니다. " + de.StringData[0], "추출완료", MBS.OK, MI.Information);
                }
                else
                {
                    de.StringData = new string[] { "추출실패", "3" };
                    MB.Show("두께를 추출하지 못하였습니다. 확대하신후 정확히 클릭해 주시기 바랍니다. ", "검출실패", MBS.OK, MI.Warning);
                }
            }
            // The stretched and source chips are released and the temporary sample outline is
            // removed, while the red and yellow lines stay.
            bi.Dispose(); bi = null;
            if (bDebug) b.Save(@"c:\temp3.png");

            b.Dispose(); b = null;
            HSItemReMove(sampleArea, true);
        }
    }
}
