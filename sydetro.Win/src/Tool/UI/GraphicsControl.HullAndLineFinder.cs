/*
 * Extends the drawing control with a shared undo/redo stack, two convex hull routines, a tracer
 * that follows a dark line across the loaded image, and mode switches for the drawing tools. The
 * brute-force hull needs CovexHullClear, then CovexHullAddPoint for each point, then
 * CovexHullCalculate, because the three share pointsList, Segments and pID; FindConvexPolygon is a
 * separate hull that works on the list it is given. The tracer is set up by Util_LineFinder and
 * runs when Util_LineFider_Start sees at least two points: LineFinderProcess sends each pair of
 * consecutive points through the recursive RouteTrace, which collects the darkest samples in
 * CrackDraw. It then builds a grey-level histogram of the area those points span and reports them
 * through a mode notification. Undo and Redo wrap History, hold BlockingUndoRedo true while they
 * run and raise a change event.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using sydetro;
using sydetro.Type;
using sydetro.Win;
using AForge;
using AForge.Math;
using System.Drawing.Drawing2D;
using System.Windows.Forms.DataVisualization.Charting;
using AForge.Imaging;

namespace sydetro.Win.Tool.UI
{
    public partial class GraphicsControl : PanelD
    {
        #region Undo/Redo
        /// <summary>
        /// Undos and Redos are static, so every HistoryManager instance and every control that owns
        /// one reads and changes the same two lists.
        /// </summary>
        public class HistoryManager
        {
            // 히스토리 정보를 저장하는 ArrayList
            public static ArrayList Undos = new ArrayList();
            // Undo후 Redo 될 히스토리 정보를 저장하는 ArrayList
            public static ArrayList Redos = new ArrayList();

            /// <summary>
            /// Builds one line per undo entry, oldest first, from HistoryText(true); the entries
            /// must be CommandHistory or the cast throws.
            /// </summary>
            public string UndoList()
            {
                System.IO.StringWriter P = new System.IO.StringWriter();
                for (int i = 0; i < Undos.Count; i++)
                {
                    CommandHistory S = (CommandHistory)Undos[i];
                    P.WriteLine(S.HistoryText(true));
                }
                return P.ToTrim("");
            }

            // "취소" 명령
            public void Undo()
            {
                // Takes the newest entry from the end of Undos; callers must check CanUndo first,
                // since an empty list makes the index -1 and throws.
                CommandHistory Command = (CommandHistory)Undos[Undos.Count - 1];
                // 취소 후 다시 실행될 명령이므로 Redos에 저장
                Command.Undo();
                Undos.RemoveAt(Undos.Count - 1);
                Redos.Add(Command);
            }

            /// <summary>
            /// Same as UndoList but over Redos and with HistoryText(false); the newest redo entry
            /// is listed last.
            /// </summary>
            public string RedoList()
            {
                System.IO.StringWriter P = new System.IO.StringWriter();
                for (int i = 0; i < Redos.Count; i++)
                {
                    CommandHistory S = (CommandHistory)Redos[i];
                    P.WriteLine(S.HistoryText(false));
                }
                return P.ToTrim("");
            }

            // "다시실행"
            public void Redo()
            {
                // Requires CanRedo; the entry undone most recently is redone first, because Undo
                // appends to the end of Redos.
                CommandHistory Command = (CommandHistory)Redos[Redos.Count - 1];
                Command.Redo();
                Redos.RemoveAt(Redos.Count - 1);
                // 다시실행후 Undo 가능해야하므로 Undos로 저장
                Undos.Add(Command);
             }

            // 히스토리에 추가
            public void Add(HistoryObject commandHistory)
            {
                // Recording a new action drops the whole redo chain, so after Add nothing undone
                // earlier can be redone.
                Undos.Add(commandHistory);
                // 히스토리 내역이 있을경우 Redos정보 초기화
                Redos = new ArrayList();
            }

            // Undo, Redo 정보 초기
            public void Clear()
            {
                // Both lists are replaced rather than cleared, which resets the shared history for
                // all users of the static fields.
                Undos = new ArrayList();
                Redos = new ArrayList();
            }

            public bool CanUndo
            {
                get { return Undos.Count > 0; }
            }

            public bool CanRedo
            {
                get { return Redos.Count > 0; }
            }

            public int UndoCount
            {
                get { return Undos.Count; }
            }

            public int RedoCount
            {
                get { return Redos.Count; }
            }

        }

        public partial class HistoryObject : CommandHistory
        {
            /// <summary>
            /// The owning control together with the after (Data) and before (PrevData) states that
            /// an undo or redo step restores.
            /// </summary>
            public GraphicsControl GP = null;
            // Undo 및 Redo에 필요한 정보 저장
            public DrawingHistoryData Data = null;
            public DrawingHistoryData PrevData = null;

            public HistoryObject(GraphicsControl _GP, DrawingHistoryData _Data, DrawingHistoryData _PrevData)
            {
                GP = _GP;
                Data = _Data;
                PrevData = _PrevData;
            }
        }
        #endregion

        #region 커버헐 선언부


        // convext hull algorithm
        public PointF[] ToPointF(List<IntPoint> pts)
        {
            // Converts integer points to floating points one to one, keeping their order.
            List<PointF> PPS = new List<PointF>();
            foreach (var p in pts)
            {
                PPS.Add(new PointF(p.X, p.Y));
            }
            return PPS.ToArray();
        }
        /// <summary>
        /// Each point gets the next value of pID, so IDs count up from 0 after CovexHullClear.
        /// </summary>
        public void CovexHullAddPoint(PointF p)
        {
            SuperPoint sp = new SuperPoint(p, pID++);
            pointsList.Add(sp);
        }
        /// <summary>
        /// Must run before a new hull, because InitOrderdPoints appends to Segments and old
        /// segments would otherwise remain.
        /// </summary>
        public void CovexHullClear()
        {
            pID = 0;
            pointsList = new List<SuperPoint>();
            Segments = new List<Segment>();
        }
        /// <summary>
        /// Builds every directed segment between stored points, discards those that are not hull
        /// edges and returns the edges chained into a point path.
        /// </summary>
        public List<PointF> CovexHullCalculate()
        {
            InitOrderdPoints();
            return Compute();
        }

        /// <summary>
        /// Chains the surviving edges by starting at the first edge's p and repeatedly appending
        /// the q of the first edge whose p equals the last point added.
        /// </summary>
        private List<PointF> renderEdges(List<Segment> edges)
        {
            List<PointF> result = new List<PointF>();

            // Runs once per edge, so a full chain of n edges yields n+1 points, the last being the
            // start point again when the hull closes.
            for (int i = 0; i < edges.Count; i++)
            {
                if (i == 0)
                    result.Add(edges[i].p);

                foreach (var s in edges)
                {
                    // Compares PointF by exact equality, which works because edge endpoints are
                    // copies of the stored points.
                    if (s.p == result[result.Count - 1])
                    {
                        result.Add(s.q);
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks each candidate segment against all stored points except its own endpoints; a
        /// segment stays only when no other point lies strictly to its left.
        /// </summary>
        private List<PointF> Compute()
        {
            var processingPoints = new List<SuperPoint>();
            int i = 0, j = 0;
            for (i = 0; i < Segments.Count; )
            {
                processingPoints = new List<SuperPoint>(pointsList); // always we need most recently stored points

                // Removes every point equal to either endpoint, duplicates included; j goes back
                // to 0 after a removal so no entry is skipped when the list shifts.
                for (j = 0; j < processingPoints.Count; )
                {
                    if (Segments[i].contains(processingPoints[j]))
                    {
                        processingPoints.Remove(processingPoints[j]);
                        j = 0;
                    }
                    else
                        ++j;
                }

                // After a segment is removed, i restarts at 0 and the scan repeats from the first
                // segment.
                if (!isEdge(processingPoints, Segments[i]))
                {
                    Segments.Remove(Segments[i]);
                    i = 0;
                }
                else
                    ++i;
            }

            return renderEdges(Segments);
        }

        /// <summary>
        /// Returns true when no remaining point is strictly left of the edge; points on the edge's
        /// line count as not left.
        /// </summary>
        private bool isEdge(List<SuperPoint> processingPoints, Segment edge)
        {
            for (var i = 0; i < processingPoints.Count; i++)
            {
                if (isLeft(edge, processingPoints[i].P))
                    return false;
            }

            return true;
        }

        private bool isLeft(Segment segment, PointF r)
        {
            float ret = 0;
            float PX1, PX2, PX3, PY1, PY2, PY3;
            float delta = 0;

            PX1 = segment.p.X;
            PY1 = segment.p.Y;
            PX2 = segment.q.X;
            PY2 = segment.q.Y;

            PX3 = r.X;
            PY3 = r.Y;

            // This is the 2D cross product (q - p) x (r - p) written out; for p=(0,0), q=(1,0),
            // r=(0,1) it gives 1 - 0 = 1, so r is left.
            ret = ((PX2 * PY3) - (PY2 * PX3)) - ((PX1 * (PY3 - PY2)) - (PY1 * (PX3 - PX2)));

            // A zero result means the three points are collinear, and it is treated the same as
            // right.
            if (ret <= delta)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Adds both directions of every pair, so 4 points give 4*3 = 12 segments; only the
        /// direction that leaves all other points on the right side can survive Compute.
        /// </summary>
        private void InitOrderdPoints()
        {
            for (int i = 0; i < pointsList.Count; ++i)
            {
                for (int j = 0; j < pointsList.Count; ++j)
                {
                    if (i != j)
                    {
                        Segment s = new Segment();
                        var p = pointsList[i].P;
                        var q = pointsList[j].P;

                        s.p = p;
                        s.q = q;


                        // Duplicate input points produce zero-length segments here; Compute
                        // removes all copies of the endpoint when testing them.
                        Segments.Add(s);
                    }
                }
            }
        }
        /// <summary>
        /// Sorts the caller's list in place by X, so the caller sees the new order; points must be
        /// non-empty because First and Last are used.
        /// </summary>
        public IEnumerable<PointF> FindConvexPolygon(List<PointF> points)
        {
            var normalPoints = new List<PointF>();
            var upperPoints = new List<PointF>();

            // the points need to be sorted to determine the upper and lower side of the convex.
            points.Sort(delegate (PointF x, PointF y) { return (int)(x.X - y.X); });

            // dx and dy describe the line from the leftmost to the rightmost point; each middle
            // point is classified by which side of that line it falls on.
            double dx = points.Last().X - points.First().X;
            double dy = points.Last().Y - points.First().Y;
            // Squared length of that line, used to normalise the projection; it is zero when the
            // first and last points coincide.
            double denominator = Math.Pow(dx, 2) + Math.Pow(dy, 2);

            // Points whose perpendicular foot on the line has a larger Y than the point itself go
            // into upperPoints, the rest into normalPoints.
            for (int i = 1; i < points.Count - 1; i++)
                if (MinimumDistanceBetweenPointAndLine2D(points.First(), points.Last(), points[i], dx, dy, denominator))
                    upperPoints.Add(points[i]);
                else
                    normalPoints.Add(points[i]);


            // initial value of maximum and minimum.
            normalPoints.Insert(0, points.First());
            // Both chains share the two extreme points so each runs from leftmost to rightmost.
            normalPoints.Add(points.Last());
            upperPoints.Insert(0, points.First());
            upperPoints.Add(points.Last());

            // do the operation separately to join them in next step.
            var upperConvex = ConvexHullCore(normalPoints, true);
            // normalPoints are built with isTop true and upperPoints with isTop false; the lower
            // chain is reversed so the union walks around the shape, and Union drops the shared
            // endpoints' second copies.
            var lowerConvex = ConvexHullCore(upperPoints, false);

            // combining the upper and lower side to finalize the process.
            return upperConvex.Union(lowerConvex.Reverse());
        }

        // In this method we will find the convex either in the top or the bottom since we will call it separately in 
        // FindConvexPolygon Method.
        private static IEnumerable<PointF> ConvexHullCore(List<PointF> points, bool isTop)
        {
            // Adds points left to right and, whenever the last three do not turn the required way,
            // drops the middle one and reprocesses the shortened list so earlier triples are
            // checked again.
            var result = new List<PointF>();

            for (int i = 0; i < points.Count; i++)
            {
                result.Add(points[i]);
                // Only the last three points are examined, so a triple becomes invalid only after
                // its third point arrives.
                if (result.Count > 2 && !IsAngleConvex(result, isTop))
                {
                    // Removing the second-to-last point keeps the new point; the recursive call
                    // then rechecks the whole prefix from the beginning.
                    result.Remove(result[result.Count - 2]);
                    result = ConvexHullCore(result, isTop).ToList();
                }
            }

            return result;
        }

        /// <summary>
        /// Needs at least three points in result; it compares the direction of the last two steps
        /// in degrees.
        /// </summary>
        private static bool IsAngleConvex(List<PointF> result, bool isTop)
        {
            // check the angle of 3 last added point.
            var lastPoint = result.Last();
            var pastPoint = result[result.Count - 2];
            var beforePastPoint = result[result.Count - 3];

            // For (0,0), (1,-1), (2,0) beforeAngle is -45 and pastAngle is 45; with isTop true 45
            // < -45 fails, so the middle point is dropped.
            var beforeAngle = Math.Atan2(pastPoint.Y - beforePastPoint.Y, pastPoint.X - beforePastPoint.X) * 180 / Math.PI;
            var pastAngle = Math.Atan2(lastPoint.Y - pastPoint.Y, lastPoint.X - pastPoint.X) * 180 / Math.PI;

            // With isTop true the step direction must decrease, for example (0,0), (1,1), (2,0)
            // gives 45 then -45 and passes.
            return isTop ? pastAngle < beforeAngle : pastAngle > beforeAngle;
        }
        /// <summary>
        /// Despite the name this returns a side test, not a distance.
        /// </summary>
        private static bool MinimumDistanceBetweenPointAndLine2D(PointF P1, PointF P2, PointF P3, double deltaX, double deltaY, double denominator)
        {
            // u is the projection of P3 onto the line from P1, as a fraction of its length:
            // P1=(0,0), P2=(10,0), P3=(5,-2) gives u = 50/100 = 0.5.
            double u = ((P3.X - P1.X) * deltaX + (P3.Y - P1.Y) * deltaY) / denominator;
            var Py = P1.Y + u * deltaY;
            // For that example the foot is at Y 0 and P3 at Y -2, so 0 - (-2) > 0 returns true.
            return Py - P3.Y > 0;
        }


        #endregion



        #region 정보헐
        /// <summary>
        /// Stores the source image and histogram chart, shows the histogram panels and hides the
        /// diff and gray ones, then enters LineFinder mode with undo/redo blocked.
        /// </summary>
        public void Util_LineFinder(Bitmap _Source, PanelEx m_PanHist = null, System.Windows.Forms.DataVisualization.Charting.Chart m_ChartHist = null)
        {
            ImageSource = _Source;
            PanHist = m_PanHist;
            ChartHist = m_ChartHist;
            if (PanHist != null) PanHist.Visible = true;
            if (ChartHist != null) ChartHist.Visible = true;
            if (PanDiff != null) PanDiff.Visible = false;
            if (ChartDiff != null) ChartDiff.Visible = false;
            if (PanGray != null) PanGray.Visible = false;
            if (ChartGray != null) ChartGray.Visible = false;
            // Stays true until LineFinderProcess briefly releases it around the final
            // notification.
            BlockingUndoRedo = true;
            ModeStart(GraphicsUtilMode.LineFinder);
        }
        public void Util_LineFinder_Cancel()
        {
            ModeEnd(sydetro.Type.GraphicsWorkFlag.Cancel, sydetro.Type.GraphicsUtilMode.None);
        }
        /// <summary>
        /// Fewer than two source points cannot form a segment, so the mode is cancelled instead of
        /// processed.
        /// </summary>
        public void Util_LineFider_Start()
        {
            if (LineFinderSource.Count < 2)
            {
                ModeEnd(sydetro.Type.GraphicsWorkFlag.Cancel, sydetro.Type.GraphicsUtilMode.None);
            }
            else
            {
                LineFinderProcess();
            }
        }
        #region 균열 탐지
        /// <summary>
        /// Traces each consecutive pair of LineFinderReal points, collecting dark points in
        /// CrackDraw, then reports those points and ends the mode as Complete.
        /// </summary>
        protected void LineFinderProcess()
        {
            bool isdebug = System.Diagnostics.Debugger.IsAttached;
            BlockingUndoRedo = true;
            float iTH = 0.5f;
            // RCX and RCY are ratios of the selected area's size to HSPitToscreenSize; RCX is
            // passed down as pixelResolution.
            RectangleF PolyOutsideReal = iasm.Graphic.PolygonToRectangeF(HsStartPoint, HSEndpoint);

            PointF PolyInsideRealSPT = new PointF(PolyOutsideReal.Width, PolyOutsideReal.Height);
            float RCX = PolyInsideRealSPT.X / HSPitToscreenSize.X;
            float RCY = PolyInsideRealSPT.Y / HSPitToscreenSize.Y;

            PointF[] LFS = LineFinderSource.ToArray();
            PointF[] LFR = LineFinderReal.ToArray();
            MinMaxPointF LFRP = iasm.Graphic.PointMinMax(LFR, iTH);
            MinMaxPointF LFSP = iasm.Graphic.PointMinMax(LFS, iTH);

            // An empty or zero-area bounding box of the real points ends the mode with
            // PrevModeClear and skips tracing.
            if (LFRP.Rect.Width <= 0 || LFRP.Rect.Height <= 0)
            {
                ModeEnd(sydetro.Type.GraphicsWorkFlag.PrevModeClear, GraphicsUtilMode.None);
                return;
            }
            // Any bitmap left from a previous run is disposed before the field is cleared.
            if (BMPLFH != null)
            {
                BMPLFH.Dispose();
                BMPLFH = null;
            }

            BMPLFH = null;
            CrackDraw = new List<PointF>();
            bool IsControlKeydoun = false;

            if ((ModifierKeys & Keys.Control) == Keys.Control) IsControlKeydoun = true;
            LineFinderTempPt = PointF.Empty;
            Debug.WriteLine("[균열 찾기 작업을 시작합니다]");
            int iDetect = 0;
            // minPt and loopCnt are shared with RouteTrace; loopCnt at 0 tells RouteTrace that a
            // segment is starting.
            minPt = PointF.Empty;
            loopCnt = 0;
            // Each segment ends with its target added to CrackDraw and loopCnt reset to 0, so the
            // next segment starts fresh from its own first point.
            for (int pt = 0; pt < LineFinderReal.Count - 1; pt++)
            {
                LastTenStartPTs = new List<PointF>();
                if (Debugger.IsAttached)
                    Debug.WriteLine("* " + (pt + 1).ToString() + "번째 라인 DETECT (" + LineFinderReal[pt].X + "," + LineFinderReal[pt].Y + " ~ " + LineFinderReal[pt + 1].X + "," + LineFinderReal[pt + 1].Y + ")");

                // Uses a search range of 20 pixels and 10 samples per pixel for every segment.
                RouteTrace(pt, LineFinderReal[pt], LineFinderReal[pt + 1], LineFinderReal[LineFinderReal.Count - 2], 20, 10, RCX);
                iDetect = iDetect + loopCnt;
            }

            #region 히스토그램 및 데이터 표시
            try
            {
                // Runs on the control's UI thread because it adds and removes drawing items,
                // refreshes and updates chart controls.
                this.InvokeEx(() =>
                {
                    List<PointF> pp = new List<PointF>();
                    List<PointF> fp = new List<PointF>();
                    for (int i = 0; i < CrackDraw.Count; i++)
                    {
                        fp.Add(CrackDraw[i]);
                        pp.Add(HSTransRealToHsPointReturn(CrackDraw[i]));
                    }


                    // fp keeps CrackDraw's image coordinates for cropping; pp holds the same
                    // points converted for the drawing layer and for the notification.
                    MinMaxPointF MPP = iasm.Graphic.PointMinMax(fp.ToArray());
                    MinMaxPointF PPP = iasm.Graphic.PointMinMax(pp.ToArray());
                    // Copies the region spanned by the traced points; when a debugger is attached
                    // the copy is also written to disk.
                    Bitmap BMP = iasm.Picture.CopyBitmap(ImageSource, MPP.Rect);
                    if (isdebug) BMP.Save("c:\\temp.png");
                    // The filled rectangle is added only while the histogram is built and is
                    // removed again below.
                    sydetro.Type.DrawingItem it = HSAddItemDrawRectangleFill("PAREA", "대상영역", "PAREA",
                        PPP.Min, PPP.Max,
                        Color.Transparent, Color.White, 1, 255, true, false, false, true, null, null);
                    this.Refresh();


                    /// 히스토그램 그리기
                    Bitmap TestBMP = (Bitmap)BMP.Clone();
                    // Bins are indexed by mean grey 0..255, so HistMax must be at least 256; a
                    // pixel (200,100,0) averages 300/3 = 100 and counts in bin 100.
                    int[] Hist = new int[HistMax];
                    for (int i = 0; i < Hist.Length; i++) Hist[i] = 0;
                    Bitmap TESTBMPx = TestBMP;
                    int total = 0;
                    int avgCount = 0;
                    for (int x = 0; x < TESTBMPx.Width; x++)
                    {
                        for (int y = 0; y < TESTBMPx.Height; y++)
                        {
                            Color c = TESTBMPx.GetPixel(x, y);
                            int avg = (int)((c.R + c.G + c.B) / 3f);
                            Hist[avg]++;
                            total = total + avg;
                            avgCount++;
                        }
                    }
                    double FinalAverage = 0;
                    if (avgCount > 0) FinalAverage = (double)total / (double)avgCount;
                    // min starts at -500 to mean no bin found; after the scan min and max are the
                    // lowest and highest grey levels present and points counts distinct levels,
                    // not pixels.
                    int min = -500, max = 0, points = 0;
                    for (int i = 0; i < Hist.Length; i++)
                    {
                        if (Hist[i] != 0)
                        {
                            if (min == -500) min = i;
                            max = i;
                            points++;
                        }
                    }
                    // An image with no pixels leaves min at the sentinel, so it is reported as 0.
                    if (min == -500) min = 0;

                    if (ChartHist != null)
                    {
                        ChartHist.Series[0].Points.Clear();
                        ChartHist.Series[0].IsValueShownAsLabel = false;
                        double maxy = 0;
                        for (int i = 0; i < Hist.Length; i++)
                        {
                            // Bin i is plotted at X = i + 1, and the Y range is sized to the
                            // tallest bin.
                            DataPoint P = new DataPoint(i + 1, Hist[i]);
                            ChartHist.Series[0].Points.Add(P);
                            if (maxy < Hist[i]) maxy = Hist[i];
                        }
                        sydetro.ixlaVel.Chart.SetValueRangeX(ChartHist, 0, 255);
                        sydetro.ixlaVel.Chart.SetValueRangeY(ChartHist, 0, maxy);

                    }
                    if (PanHist != null)
                    {
                        // Shows average, minimum, maximum, range and count of distinct grey
                        // levels.
                        PanHist.Text = "ㆍ평균G : " + FinalAverage.FormatNumber(0) + " ㆍ최소G:" + min.FormatNumber() + " ㆍ최대G:" + max.FormatNumber() +
                            " ㆍ범위:" + (max - min).FormatNumber() + " ㆍ데이터수:" + points.FormatNumber();
                    }


                    BMP.Dispose();
                    BMP = null;
                    TestBMP.Dispose();
                    TestBMP = null;


                    // Removes the temporary area rectangle so only the notification carries the
                    // result.
                    HSItemReMove(it, true);

                    // Undo/redo is unblocked only for the notification, then blocked again until
                    // ModeEnd.
                    BlockingUndoRedo = false;
                    object model = pp;
                    HSModeNotify HMDNotify = new sydetro.Type.HSModeNotify(MODE, sydetro.Type.GraphicsWorkFlag.Processing, model);
                    Fire_Hs_ModeNotify(HMDNotify);
                    this.Invalidate();
                    BlockingUndoRedo = true;

                }, AggregateExceptionHandle.ThrowFirstException);
            }
            catch
            {
            }
            #endregion


            // Runs even when the histogram block throws, because the empty catch swallows the
            // exception.
            ModeEnd(sydetro.Type.GraphicsWorkFlag.Complete, sydetro.Type.GraphicsUtilMode.None);
        }

        /// <summary>
        /// Walks from pt1 toward pt2 in jumps: each call finds the darkest sample near the start of
        /// the current line, records it and calls itself again from there until pt2 is within
        /// searchRange or the loop limit is reached.
        /// </summary>
        protected void RouteTrace(int ID, PointF pt1, PointF pt2, PointF lastPT, int searchRange, int nDivision,float pixelResolution)
        {
            int curPixel = 0, tempMin = 255;
            ///PT1,PT2		:	검색 라인
            List<PointF> lineList = GetLineList(pt1, pt2);

            double angle = 0;
            double normal = GetNormal(pt1, pt2, ref angle);

            // The first call for a segment does no search and takes the segment's first rasterised
            // point as the current point.
            if (loopCnt == 0)
            {
                minPt = (PointF)lineList[0];
            }
            else
            {
                // Rasterised points are taken in order from pt1, so the search covers only the
                // part of the line nearest the current point.
                for (int i = 0; i < lineList.Count; i++)
                {
                    PointF curPT = (PointF)lineList[i];
                    ///curPT		:	검색 시작점
                    SearchNormal_Min(curPT, normal, searchRange, nDivision, ref curPixel, ref LineFinderTempPt);
                    // LineFinderTempPt equals pt1 before the search because it was set to the new
                    // start just before recursing; a search that finds nothing darker than 255
                    // leaves it unchanged and is ignored here.
                    if (!(LineFinderTempPt.X == pt1.X && LineFinderTempPt.Y == pt1.Y))
                    {
                        // Using <= lets a later sample with the same brightness replace an earlier
                        // one.
                        if (curPixel <= tempMin)
                        {
                            tempMin = curPixel;
                            minPt = LineFinderTempPt;
                        }
                    }

                    // The check runs after sampling, so the first point beyond 20 pixels is still
                    // searched; on a horizontal line that is 22 points, offsets 0 to 21.
                    distFromStart = Math.Sqrt(Math.Pow(Math.Abs(curPT.X - pt1.X), 2) + Math.Pow(Math.Abs(curPT.Y - pt1.Y), 2));

                    if (distFromStart > searchRange)
                    {
                        break;
                    }
                }
            }

            // A new point is recorded only when it is more than 3 pixels from the last recorded
            // point and differs from it in both X and Y.
            bool IsPass = true;
            if (CrackDraw.Count > 0)
            {
                double distFromLastPoint = Math.Sqrt(Math.Pow(Math.Abs(CrackDraw[CrackDraw.Count - 1].X - minPt.X), 2) + Math.Pow(Math.Abs(CrackDraw[CrackDraw.Count - 1].Y - minPt.Y), 2));
                if (distFromLastPoint <= 3) IsPass = false;
                if (CrackDraw[CrackDraw.Count - 1].X == minPt.X || CrackDraw[CrackDraw.Count - 1].Y == minPt.Y)
                {
                    IsPass = false;
                }
            }
            if (IsPass) CrackDraw.Add(new PointF((float)minPt.X, (float)minPt.Y));

            // Distance from the chosen point to the segment's target decides whether to stop or
            // continue.
            distToEnd = Math.Sqrt(Math.Pow(Math.Abs(minPt.X - pt2.X), 2) + Math.Pow(Math.Abs(minPt.Y - pt2.Y), 2));

            /// 루프 컨트롤
            if (loopCnt > 300)
            {
                ///최후 조사점 추가
                CrackDraw.Add(new PointF((float)(pt2.X), (float)(pt2.Y)));
                // After 301 continuations the target is added directly and the loop counter is
                // reset, which bounds the recursion depth for each segment.
                loopCnt = 0;
            }
            else if (distToEnd < searchRange)
            {
                // Within searchRange of the target the trace stops and records the target as its
                // last point.
                CrackDraw.Add(new PointF((float)(pt2.X), (float)(pt2.Y)));
                loopCnt = 0;
            }
            else
            {
                loopCnt++;
                // Seeds LineFinderTempPt with the next start so the pt1 check in the next call
                // recognises an empty search.
                LineFinderTempPt.X = minPt.X;
                LineFinderTempPt.Y = minPt.Y;
                // The next call recomputes the normal from the new start to pt2, so the search
                // direction follows the traced path.
                RouteTrace(ID, minPt, pt2, lastPT, searchRange, nDivision, pixelResolution);
            }
        }

        /// <summary>
        /// Returns the mean of R, G and B at the truncated coordinates; no interpolation is done.
        /// </summary>
        protected double GetPixel_Interpolated(float x, float y, Bitmap bmp)
        {
            double value = 0;
            Color cc = bmp.GetPixel((int)x, (int)y);
            value = (cc.R + cc.G + cc.B) / 3d;
            return value;
        }
        /// <summary>
        /// Returns the angle in radians of the direction perpendicular to the segment, or Math_MAX
        /// for a vertical segment and 0 for a horizontal one; angle receives the slope only in the
        /// general case.
        /// </summary>
        protected double GetNormal(PointF srcPt1, PointF srcPt2, ref double angle)
        {
            double normal;
            double nx1, nx2, ny1, ny2;

            nx1 = srcPt1.X;
            ny1 = srcPt1.Y;
            nx2 = srcPt2.X;
            ny2 = srcPt2.Y;

            // The perpendicular of a vertical segment is horizontal, which SearchNormal_Min
            // handles by the Math_MAX case.
            if (nx1 == nx2)
            {
                normal = Math_MAX; //즉 기울기 무한대
            }
            else if (ny1 == ny2)
            {
                normal = 0;
            }
            else
            {
                // For (0,0) to (2,2) the slope is 1 and the normal is atan(-1) = -π/4.
                angle = (ny2 - ny1) / (nx2 - nx1);
                normal = Math.Atan(-(1.0 / angle));
            }
            return normal;
        }
        /// <summary>
        /// Gives the direction of (dx, dy) as an angle in [0, 2π), handling the axes explicitly so
        /// atan never divides by zero.
        /// </summary>
        protected double GetRadian(double dx, double dy)
        {
            if (dy == 0)
            {
                if (dx >= 0) return 0;
                else return Math.PI;
            }
            else if (dx == 0)
            {
                if (dy > 0) return (Math.PI * (0.5));
                else return (Math.PI * (1.5));
            }
            // dx = -1, dy = -1 gives atan(1) + π = 5π/4, in the third quadrant.
            if (dx > 0)
            {
                if (dy > 0) return Math.Atan((1.0 * dy) / dx);
                else return (Math.Atan((1.0 * dy) / dx) + (Math.PI * 2));
            }
            else return Math.Atan((1.0 * dy) / dx) + Math.PI;
        }
        ///srcPt		:	검색 시작점
        protected void SearchNormal_Min(PointF srcPt, double normal, int totalRange, int nDivision,
            ref int minBright, ref PointF minPt)
        {
            // With nDivision 10 the sampling step is 0.1 pixel.
            double unit = 1.0 / (double)nDivision;

            // The profile is centred on srcPt, running from +limit to -limit along the normal;
            // totalRange 20 gives offsets +10 to -10, about 201 samples.
            double limit = (double)(totalRange / 2.0);

            // Starting at 255 means a profile with only white or only out-of-image samples leaves
            // minPt unchanged.
            minBright = 255;
            double curPixel;
            for (float j = 0; j <= totalRange; j += (float)unit)
            {
                float srcX, srcY;
                // Normal 0 marks a horizontal segment, so the profile runs vertically.
                if (normal == 0.0)
                {
                    srcX = (float)srcPt.X;
                    srcY = (float)(srcPt.Y - limit + j);
                }
                else if (normal == Math_MAX)
                {
                    srcX = (float)(srcPt.X - limit + j);
                    srcY = (float)srcPt.Y;
                }
                else
                {
                    ///직교 범위 지정
                    srcX = (float)(srcPt.X + (limit - j) * Math.Cos(normal));
                    srcY = (float)(srcPt.Y + (limit - j) * Math.Sin(normal));
                }
                // Samples outside the image are skipped.
                if (srcX < 0 || srcY < 0 || srcX >= ImageSource.Width || srcY >= ImageSource.Height) continue;
                curPixel = GetPixel_Interpolated(srcX, srcY, ImageSource);
                if (curPixel < minBright)
                {
                    minBright = (int)curPixel;
                    // Rounds the sample position with Ceiling(x + 0.5), so 12.3 becomes 13 and
                    // 12.0 also becomes 13.
                    minPt.X = (float)(int)(Math.Ceiling(srcX + 0.5f));
                    minPt.Y = (float)(int)(Math.Ceiling(srcY + 0.5f));
                }
            }
        }

        /// <summary>
        /// Rasterises the segment into whole-pixel points, stepping one pixel along the longer axis
        /// so there are no gaps. For example, (0,0)→(4,2) has slope 0.5 and gives (0,0), (1,1),
        /// (2,1), (3,2), (4,2). Both endpoints are included, and the order runs from srcPt1 toward
        /// srcPt2.
        /// </summary>
        protected List<PointF> GetLineList(PointF srcPt1, PointF srcPt2)
        {
            List<PointF> lineList = new List<PointF>();

            float srcX1 = srcPt1.X;
            float srcX2 = srcPt2.X;
            float srcY1 = srcPt1.Y;
            float srcY2 = srcPt2.Y;

            float xAdd, yAdd, ad;
            PointF tmpPt = PointF.Empty;

            // A vertical segment is walked from the smaller Y upward and reversed afterwards, so
            // the order still runs from srcPt1.
            if (srcX1 == srcX2)
            {
                bool isUp = srcY1 > srcY2;
                if (isUp) { float tmpY = srcY1; srcY1 = srcY2; srcY2 = tmpY; }
                for (yAdd = srcY1; yAdd <= srcY2; yAdd++)
                {
                    tmpPt.X = (float)(int)srcX1;
                    tmpPt.Y = (float)(int)yAdd;
                    lineList.Add(tmpPt);
                }
                if (isUp) lineList.Reverse();
                return lineList;
            }
            else
            {
                ad = (float)((float)(srcY2 - srcY1) / (float)(srcX2 - srcX1));
                // Shallow slopes step one pixel in X and round Y; a slope of exactly 1 or -1 goes
                // to the steep branch.
                if (-1 < ad && ad < 1)
                {
                    yAdd = srcY1;

                    if (srcX1 > srcX2)
                    {
                        for (xAdd = srcX1; xAdd >= srcX2; xAdd--)
                        {
                            tmpPt.X = (float)(int)xAdd;
                            // Adding 0.5 before truncating rounds Y to the nearest pixel for
                            // non-negative values.
                            tmpPt.Y = (float)(int)(yAdd + 0.5f);
                            lineList.Add(tmpPt);
                            yAdd -= ad;
                        }
                    }
                    else
                    {
                        for (xAdd = srcX1; xAdd <= srcX2; xAdd++)
                        {
                            tmpPt.X = (float)(int)xAdd;
                            tmpPt.Y = (float)(int)(yAdd + 0.5f);
                            lineList.Add(tmpPt);
                            yAdd += ad;
                        }
                    }
                }
                else
                {
                    // Steep segments swap roles: the inverse slope is the X change per one-pixel
                    // step in Y.
                    ad = (float)((float)(srcX2 - srcX1) / (float)(srcY2 - srcY1));

                    xAdd = srcX1;

                    if (srcY1 > srcY2)
                    {
                        for (yAdd = srcY1; yAdd >= srcY2; yAdd--)
                        {
                            tmpPt.X = (float)(int)(xAdd + 0.5f);
                            tmpPt.Y = (float)(int)yAdd;
                            lineList.Add(tmpPt);
                            xAdd -= ad;
                        }
                    }
                    else
                    {
                        for (yAdd = srcY1; yAdd <= srcY2; yAdd++)
                        {
                            tmpPt.X = (float)(int)(xAdd + 0.5f);
                            tmpPt.Y = (float)(int)yAdd;
                            lineList.Add(tmpPt);
                            xAdd += ad;
                        }
                    }
                }
                return lineList;
            }
        }
        #endregion


        #endregion
        #region Utilities

        /// <summary>
        /// Pairs a drawing item with a set of its points.
        /// </summary>
        private class SelectPoint
        {
            public DrawingItem Item;
            public PointF[] Points = null;
        }
        #region FreeDraw
        /// <summary>
        /// A step of 0 keeps the current FreeDrawLineStep rather than setting it to zero.
        /// </summary>
        public void Util_FreeDraw(float m_LineStep = 0)
        {
            if (m_LineStep != 0) FreeDrawLineStep = m_LineStep;
            ModeStart(sydetro.Type.GraphicsUtilMode.FreeDraw);
        }
        public void Util_FreeDraw_Cancel()
        {
            ModeEnd(sydetro.Type.GraphicsWorkFlag.Cancel, sydetro.Type.GraphicsUtilMode.None);
        }
        #endregion
        #region LineDraw
        /// <summary>
        /// Each tool below only switches the control into its drawing mode; the matching Cancel
        /// ends the mode with the Cancel flag.
        /// </summary>
        public void Util_LineDraw()
        {
            ModeStart(sydetro.Type.GraphicsUtilMode.LineDraw);
        }
        public void Util_LineDraw_Cancel()
        {
            ModeEnd(sydetro.Type.GraphicsWorkFlag.Cancel, sydetro.Type.GraphicsUtilMode.None);
        }
        #endregion
        #region ClickMultiPolygonDraw
        public void Util_ClickMultiPolygonDraw()
        {
            ModeStart(sydetro.Type.GraphicsUtilMode.ClickMultiPolygonDraw);
        }
        public void Util_ClickMultiPolygonDraw_Cancel()
        {
            ModeEnd(sydetro.Type.GraphicsWorkFlag.Cancel, sydetro.Type.GraphicsUtilMode.None);
        }
        #endregion
        #region CircleDraw
        public void Util_CircleDraw()
        {
            ModeStart(sydetro.Type.GraphicsUtilMode.CircleDraw);
        }
        public void Util_CircleDraw_Cancel()
        {
            ModeEnd(sydetro.Type.GraphicsWorkFlag.Cancel, sydetro.Type.GraphicsUtilMode.None);
        }
        #endregion
        #region RectangleDraw
        public void Util_RectangleDraw()
        {
            ModeStart(sydetro.Type.GraphicsUtilMode.RectangleDraw);
        }
        public void Util_RectangleDraw_Cancel()
        {
            ModeEnd(sydetro.Type.GraphicsWorkFlag.Cancel, sydetro.Type.GraphicsUtilMode.None);
        }
        #endregion
        #region PolygonDraw
        public void Util_PolygonDraw()
        {
            ModeStart(sydetro.Type.GraphicsUtilMode.PolygonDraw);
        }
        public void Util_PolygonDraw_Cancel()
        {
            ModeEnd(sydetro.Type.GraphicsWorkFlag.Cancel, sydetro.Type.GraphicsUtilMode.None);
        }
        #endregion
        #region MultiPolygonDraw
        public void Util_MultiPolygonDraw()
        {
            ModeStart(sydetro.Type.GraphicsUtilMode.MultiPolygonDraw);
        }
        public void Util_MultiPolygonDraw_Cancel()
        {
            ModeEnd(sydetro.Type.GraphicsWorkFlag.Cancel, sydetro.Type.GraphicsUtilMode.None);
        }
        #endregion
        #region TriangleDraw
        public void Util_TriangleDraw()
        {
            ModeStart(sydetro.Type.GraphicsUtilMode.TriangleDraw);
        }
        public void Util_TriangleDraw_Cancel()
        {
            ModeEnd(sydetro.Type.GraphicsWorkFlag.Cancel, sydetro.Type.GraphicsUtilMode.None);
        }
        #endregion
        #region UNDO/REDO
        /// <summary>
        /// Returns false without touching history when nothing can be undone; BlockingUndoRedo is
        /// true while the command restores its state.
        /// </summary>
        public bool Undo()
        {
            bool Result = false;
            BlockingUndoRedo = true;
            if (History.CanUndo)
            {
                History.Undo();
                // Listeners receive the new counts and both history lists after each successful
                // step.
                Fire_Hs_UndoChanged(new sydetro.Type.HSUndoChanged(CanUndo, CanRedo, UndoCount, RedoCount, History.UndoList(), History.RedoList()));
                Result = true;
            }
            BlockingUndoRedo = false;
            return Result;
        }
        /// <summary>
        /// Mirrors Undo for the redo stack, with the same blocking and change event.
        /// </summary>
        public bool Redo()
        {
            bool Result = false;
            BlockingUndoRedo = true;
            if (History.CanRedo)
            {
                History.Redo();
                Fire_Hs_UndoChanged(new sydetro.Type.HSUndoChanged(CanUndo, CanRedo, UndoCount, RedoCount, History.UndoList(), History.RedoList()));
                Result = true;
            }
            BlockingUndoRedo = false;
            return Result;
        }
        #endregion
        #endregion


        #region UNDO/REDO GETTER
        /// <summary>
        /// Clears the history shared by all controls, since HistoryManager's lists are static.
        /// </summary>
        public void ClearUndoRedo()
        {
            History.Clear();

        }
        public bool CanUndo
        {
            get { return History.CanUndo; }
        }

        public bool CanRedo
        {
            get { return History.CanRedo; }
        }

        public int UndoCount
        {
            get { return History.UndoCount; }
        }

        public int RedoCount
        {
            get { return History.RedoCount; }
        }
        #endregion

        /// <summary>
        /// A hull input point paired with the ID assigned from pID when it was added.
        /// </summary>
        public struct SuperPoint
        {
            public PointF P;
            public int ID;

            public SuperPoint(PointF p, int id)
            {
                P = p;
                ID = id;
            }
        }

        /// <summary>
        /// A directed segment from p to q; the direction decides which side counts as left in
        /// isLeft.
        /// </summary>
        public struct Segment
        {
            public PointF p;
            public PointF q;

            /// <summary>
            /// Matches when either endpoint equals the point's position; the ID is not compared, so
            /// duplicates at the same position all match.
            /// </summary>
            public bool contains(SuperPoint point)
            {
                if (p.Equals(point.P) || q.Equals(point.P))
                    return true;
                else
                    return false;
            }
        }


    }


}
