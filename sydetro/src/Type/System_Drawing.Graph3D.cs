/*
 * Renders editor items onto an ItemPaintArgs surface, chiefly a 3D spectrum chart drawn in cascade
 * or waterfall form. BD_3DGraphDraw first resolves the drawing rectangle, sets GDI quality state
 * and fixes the 3D axis limits on e. It then draws in a fixed order: back planes, grid lines
 * (linear or logarithmic per axis), the three axis rulers and their labels, each stored data
 * series as polylines at a Z offset, and cascade order lines. Finally it restores GDI state and
 * reports the item's rectangle as hit geometry. Private helpers fill ruler and snap-grid styles
 * from per-axis settings, and the other draw methods run only the shared rectangle, render-state
 * and geometry steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Drawing;
using System.Drawing.Drawing2D;
using Brush = System.Drawing.Brush;
using Brushes = System.Drawing.Brushes;
using Pen = System.Drawing.Pen;
using Point = System.Windows.Point;

namespace sydetro.Type
{
    public static partial class System_Drawing
    {
        /// <summary>
        /// Draws one BD_3DGraph. Every projection, plane test and ruler call on e depends on the
        /// Set3DGraphLimit call made early on, so those steps must stay after it. item.Values is
        /// read as a list of object arrays; an entry with another layout fails at the casts. A null
        /// item.Log is replaced with a new BD_3DLogInfo stored on the item, so calling this can
        /// change the item.
        /// </summary>
        public static void BD_3DGraphDraw(ItemPaintArgs e, Rect DrawArea, BD_3DGraph item, BDEditorData Data)
        {
            BD_3DGraph o = item;

            // Zero width and zero height together mean no area was given, so the item's own layer
            // rectangle is used; a rectangle with only one zero side is kept as given.
            if (DrawArea.Width == 0 && DrawArea.Height == 0)
            {
                DrawArea = new Rect(o.GraphicLayer.Rect_X, o.GraphicLayer.Rect_Y, o.GraphicLayer.Rect_Width, o.GraphicLayer.Rect_Height);
            }
            Rect newRect = DrawArea;

            // GDI state is saved and switched to the quality preset here; the matching
            // RenderTempResetData near the end restores it, so a return added between the two
            // would leave the Graphics altered.
            if (e.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(e.g);
                Var.RenderOption(e.g, RenderTypes.QualityDrawing1);
            }
            // Brushes for plane fill, plane edges and snap-grid lines are built once from the
            // item's colours and shared by all planes and rulers below.
            Brush PlaneColor = new SolidBrush(item.PlaneColor);

            Brush PlaneBorderColor = new SolidBrush(item.PlaneBorderColor);

            Brush PlaneRullerColor = new SolidBrush(item.PlaneSnapColor);


            // Fixed model-space lengths of the axes. The ruler segments below are built from
            // exactly these values, so changing one here also moves the matching ruler.
            float ZhAxisLength = 1700.0F;
            float RpmAxisLength = 400.0F;

            float XzAxisLength = 1500.0F;

            // Value ranges of the three axes, narrowed from the item's double limits to float;
            // they feed the projection, log mapping, labels and order-line filter.
            float ValueXRange = (float)item.Xmin;
            float ValueXRange2 = (float)item.Xmax;

            float ValueYRange = (float)item.Ymin;
            float ValueYRange2 = (float)item.Ymax;

            float ValueZRange = (float)item.Zmin;
            float ValueZRange2 = (float)item.Zmax;



            // Fixes the projection by handing e the model lengths, value ranges and a constant
            // vector; later value-to-screen conversions, plane tests and rulers all use this
            // state.
            e.Set3DGraphLimit(newRect, ZhAxisLength, RpmAxisLength, XzAxisLength, ValueXRange, ValueXRange2, ValueYRange, ValueYRange2, ValueZRange, ValueZRange2, new Graph3DVector(0.0000077570110619262802, 2624.6299274539099, 4881.7328083013199));

            //정산 보정
            e.GraphAreaPartZoom(new System.Windows.Forms.Padding(10, 10, 10, 10));

            // All three reverse flags stay false in this method; they are passed to every
            // projection and skip-check call so axis direction is chosen in one place.
            bool XReverse = false;
            bool YReverse = false;
            bool ZReverse = false;

            // Plane1 is built for the Y direction, Plane2 for Z and Plane3 for X; whatever brushes
            // the constructors get, the lines below set PlaneFillColor and EdgeColor of all three
            // to the item's plane and border brushes.
            AxisPlane Plane1 = new AxisPlane(Graph3DPlaneDirect.Y, PlaneColor, 1.5F, PlaneColor);
            Plane1.isReverse = false;
            AxisPlane Plane2 = new AxisPlane(Graph3DPlaneDirect.Z, Brushes.Transparent, 1.5F, PlaneColor);
            Plane2.isReverse = false;
            AxisPlane Plane3 = new AxisPlane(Graph3DPlaneDirect.X, Brushes.Transparent, 1.5F, PlaneColor);
            Plane3.isReverse = false;

            Plane1.PlaneFillColor = PlaneColor;
            Plane2.PlaneFillColor = PlaneColor;
            Plane3.PlaneFillColor = PlaneColor;

            Plane1.EdgeColor = PlaneBorderColor;
            Plane2.EdgeColor = PlaneBorderColor;
            Plane3.EdgeColor = PlaneBorderColor;

            // Planes are drawn first so grid lines, rulers and data lines painted afterwards lie
            // on top of them.
            e.DrawXYZPlanes(Plane1, Plane2, Plane3);

            // Six snap-grid rulers, two per plane, each tied to a pair of axes by its RullerType
            // (XtY, YtX, XtZ, ZtX, YtZ, ZtY). Each gets ten large divisions, no small ones and the
            // snap colour through BD_3DGraph_SnapSetting.
            AxisPlaneRuller Plane1_AxisValue;
            AxisPlaneRuller Plane1_AxisValueBack;
            AxisPlaneRuller Plane2_AxisValue;
            AxisPlaneRuller Plane2_AxisValueBack;
            AxisPlaneRuller Plane3_AxisValue;
            AxisPlaneRuller Plane3_AxisValueBack;

            Plane1_AxisValue = new AxisPlaneRuller();
            Plane1_AxisValueBack = new AxisPlaneRuller();
            Plane2_AxisValue = new AxisPlaneRuller();
            Plane2_AxisValueBack = new AxisPlaneRuller();
            Plane3_AxisValue = new AxisPlaneRuller();
            Plane3_AxisValueBack = new AxisPlaneRuller();

            Plane1_AxisValue.RullerType = Graph3DRullerTypes.XtY;
            Plane3_AxisValueBack.RullerType = Graph3DRullerTypes.YtX;

            // Rulers copy isReverse from a plane: the X–Y pair from Plane2, the X–Z pair from
            // Plane1 and the Y–Z pair from Plane3; all of these flags are false here.
            Plane1_AxisValue.isReverse = Plane2.isReverse;
            Plane3_AxisValueBack.isReverse = Plane2.isReverse;




            BD_3DGraph_SnapSetting(Plane1_AxisValue, PlaneRullerColor);
            BD_3DGraph_SnapSetting(Plane3_AxisValueBack, PlaneRullerColor);

            Plane1_AxisValueBack.RullerType = Graph3DRullerTypes.XtZ;
            Plane3_AxisValue.RullerType = Graph3DRullerTypes.ZtX;

            Plane1_AxisValueBack.isReverse = Plane1.isReverse;
            Plane3_AxisValue.isReverse = Plane1.isReverse;


            BD_3DGraph_SnapSetting(Plane1_AxisValueBack, PlaneRullerColor);
            BD_3DGraph_SnapSetting(Plane3_AxisValue, PlaneRullerColor);

            Plane2_AxisValue.RullerType = Graph3DRullerTypes.YtZ;
            Plane2_AxisValueBack.RullerType = Graph3DRullerTypes.ZtY;

            Plane2_AxisValue.isReverse = Plane3.isReverse;
            Plane2_AxisValueBack.isReverse = Plane3.isReverse;

            BD_3DGraph_SnapSetting(Plane2_AxisValue, PlaneRullerColor);
            BD_3DGraph_SnapSetting(Plane2_AxisValueBack, PlaneRullerColor);

            
            // XLog and YLog start as plain axis descriptors; the log branches below switch them
            // on, and then they drive grid lines, rulers, labels and point mapping.
            LogInfo XLog = new LogInfo(Graph3DAxies.X);
            LogInfo YLog = new LogInfo(Graph3DAxies.Y);

            // Coarse X tick step for Hz spectra. The initial 60 is always replaced: an X maximum
            // of 1000 or more gives 500, anything lower gives 200. Example: Xmax 1600 gives ticks
            // at 0, 500, 1000, 1500; Xmax 800 gives ticks every 200.
            double plane1_lagescale = 60;
            if (ValueXRange2 >= 1000)
                plane1_lagescale = 500;
            else
                plane1_lagescale = 200;

            {
                // The X grid rulers take their spacing from DrawAxisRullerUnit, using the Hz step
                // above for Hz data and a unit of 1 for degree data. For any other FFType
                // RangeValue is left as constructed.
                switch (item.Calculinfo.FFType)
                {
                    case BD_FFTXType.HZ:
                        Plane1_AxisValue.RangeValue = Plane1_AxisValueBack.RangeValue = e.DrawAxisRullerUnit(plane1_lagescale, Graph3DAxies.X);
                        break;
                    case BD_FFTXType.Degree:
                        Plane1_AxisValue.RangeValue = Plane1_AxisValueBack.RangeValue = e.DrawAxisRullerUnit(1, Graph3DAxies.X);
                        break;
                    default:
                        break;
                }
            }

            // A missing log setting is created with defaults and kept on the item, so the log
            // flags below can be read without null checks and later draws see the same object.
            if (item.Log == null)
                item.Log = new BD_3DLogInfo();
            // With X log the grid comes from XLog after SetLog maps the X range onto a log scale;
            // otherwise the two rulers pairing X with Z draw linear lines. XLog.isLog is set in
            // both branches because data points and order lines test it later.
            if (item.Log.UseXlog)
            {
                XLog.isLog = true;
                e.SetLog(XLog, ValueXRange, ValueXRange2, XReverse);
                e.DrawLogPlaneGridLine(XLog);
            }
            else
            {
                XLog.isLog = false;
                e.DrawPlaneGridLine(Plane1_AxisValueBack);
                e.DrawPlaneGridLine(Plane3_AxisValue);


            }
            // Same choice for Y: a log grid from YLog, or linear lines from the two rulers pairing
            // X with Y.
            if (item.Log.UseYLog)
            {
                YLog.isLog = true;
                e.SetLog(YLog, ValueYRange, ValueYRange2, YReverse);
                e.DrawLogPlaneGridLine(YLog);
            }
            else
            {
                YLog.isLog = false;
                e.DrawPlaneGridLine(Plane1_AxisValue);
                e.DrawPlaneGridLine(Plane3_AxisValueBack);
            }



            // The Y–Z plane grid is drawn linear whatever the log settings.
            e.DrawPlaneGridLine(Plane2_AxisValue);


            //x축
            RullerDrawInfo3D RI = new RullerDrawInfo3D();
            // Receives the tick positions of the X-axis ruler despite its name. It stays null
            // under X log and is read only in the linear-X label branch further down, where it has
            // been set.
            List<Graph3DVector> AxisRuller_Z = null;
            if (item.Log.UseXlog) 
            { }
            else
            {
                // The X ruler runs along the front edge from (0,0,XzAxisLength) to
                // (ZhAxisLength,0,XzAxisLength); its tick spacing uses the same Hz or degree unit
                // as the X grid, so ticks and grid lines line up.
                BD_3DGraph_SetXAxisRDI(RI, item.Xinfo);
                switch (item.Calculinfo.FFType)
                {
                    case BD_FFTXType.HZ:
                        RI.RangeValue = e.DrawAxisRullerUnit(plane1_lagescale, Graph3DAxies.X);
                        break;
                    case BD_FFTXType.Degree:
                        RI.RangeValue = e.DrawAxisRullerUnit(1, Graph3DAxies.X);
                        break;
                    default:
                        break;
                }


                AxisRuller_Z = e.DrawAxisRuller(new Graph3DVector(0, 0, XzAxisLength), new Graph3DVector(ZhAxisLength, 0, XzAxisLength), RI, Graph3DAxies.X);

            }
            //y축
            RullerDrawInfo3D RI_Y = new RullerDrawInfo3D();
            // The Y ruler rises from the same front corner to height RpmAxisLength, and the Z
            // ruler runs at the far X end from depth 0 to XzAxisLength. Both are drawn whatever
            // the log settings, and their returned tick points feed the label calls below.
            BD_3DGraph_SetYAxisRDI(RI_Y, item.Yinfo);
            List<Graph3DVector> AxisRuller_X = e.DrawAxisRuller(new Graph3DVector(0, 0, XzAxisLength), new Graph3DVector(0, RpmAxisLength, XzAxisLength), RI_Y, Graph3DAxies.Y);

            //z축
            RullerDrawInfo3D RI_Z = new RullerDrawInfo3D();
            BD_3DGraph_SetZAxisRDI(RI_Z, item.Zinfo);
            List<Graph3DVector> AxisRuller_Y = e.DrawAxisRuller(new Graph3DVector(ZhAxisLength, 0, 0), new Graph3DVector(ZhAxisLength, 0, XzAxisLength), RI_Z, Graph3DAxies.Z);

            if (item.Log.UseXlog)
            {
                // Under X log, ticks and numbers come from XLog. Labels are turned 90 degrees,
                // centred and pushed out by four font sizes; for example, font size 9 gives an
                // offset of 36.
                e.DrawLogRuller(XLog, XReverse, 8.0F, true, false);

                RullerTextInfo3D Graph3DText = new RullerTextInfo3D();
                Graph3DText.FontDirect = Graph3DAxies.Y;
                Graph3DText.FontName = item.Xinfo.FontName;
                Graph3DText.FontColor = new SolidBrush(item.Xinfo.FontColor);
                
                Graph3DText.FontSize = item.Xinfo.FontSize;

                Graph3DText.FontAngle = 90;
                Graph3DText.FontOffset = Graph3DText.FontSize * 4.0F;
                Graph3DText.XAlign = Graph3DTextXAlignments3D.Center;
                Graph3DText.YAlign = Graph3DTextYAlignments3D.Center;
                e.DrawLogNumberText(Graph3DText, XLog, XReverse, true, true, true, "");
            }
            else
            {
                // Linear X labels: Hz data gets whole numbers with an "HZ" unit and the Hz step,
                // and degree data gets an "X" unit. Any other FFType leaves rar null.
                RulerTypesGDI rar = null;
                switch (item.Calculinfo.FFType)
                {
                    case BD_FFTXType.HZ:
                        rar = new RulerTypesGDI(ValueXRange, ValueXRange2, "F0", "HZ");
                        rar.RangeValue = plane1_lagescale;
                        break;
                    case BD_FFTXType.Degree:
                        rar = new RulerTypesGDI(ValueXRange, ValueXRange2, "F0", "X");
                        break;
                    default:
                        break;
                }

                // Cascade charts with Hz data label the X ruler twice, once in Hz and once in RPM,
                // from label lists built by hand instead of from rar.
                if (item.Type == BD_Chart3DTypes.Cascade)
                {

                    switch (item.Calculinfo.FFType)
                    {
                        case BD_FFTXType.HZ:
                            List<string> rdata = new List<string>();
                            List<string> rdata2 = new List<string>();

                            // One label slot per tick point. Only every (small count + 1)-th point
                            // gets text, and labelIndex counts the labelled ticks, so a label's
                            // value is step × index. Example: step 500 and small count 4 put "0
                            // HZ"/"0 RPM" on point 0, "500 HZ"/"30000 RPM" on point 5 and "1000
                            // HZ"/"60000 RPM" on point 10; the other points get empty strings.
                            int labelIndex = 0;
                            for (int i = 0; i < AxisRuller_Z.Count; i++)
                            {

                                Graph3DVector vv = AxisRuller_Z[i];
                                if (i % (RI.SmallRuller.RullerCount + 1) == 0)
                                {
                                    double HZRPM = plane1_lagescale * labelIndex;
                                    labelIndex++;
                                    rdata.Add(HZRPM.ToString() + " HZ");
                                    rdata2.Add((HZRPM * 60.0).ToString() + " RPM");
                                }
                                else
                                {
                                    rdata.Add("");
                                    rdata2.Add("");
                                }

                            }

                            e.DrawAxisRullerText(RI, new RulerTypesGDI(rdata), AxisRuller_Z, false);


                            // The RPM row is drawn on the same tick points, moved by a fixed
                            // offset of -120 so it sits apart from the Hz row. The font size is
                            // saved before the call and put back after it.
                            RI.LargeRuller.TextInfo.FontOffset = -120;
                            float OldsizeSize = RI.LargeRuller.TextInfo.FontSize;
                            float sizesize = OldsizeSize;
                            RI.LargeRuller.TextInfo.FontSize = sizesize;

                            e.DrawAxisRullerText(RI, new RulerTypesGDI(rdata2), AxisRuller_Z, false);

                            RI.LargeRuller.TextInfo.FontSize = OldsizeSize;

                            break;
                        case BD_FFTXType.Degree:
                            e.DrawAxisRullerText(RI, rar, AxisRuller_Z, false);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Waterfall and other chart types label the X ruler with rar, the formatted
                    // range labels.
                    e.DrawAxisRullerText(RI, rar, AxisRuller_Z, false);
                }
                
                
                
            }
            // Under Y log, labels come from YLog, unrotated, right and bottom aligned, and offset
            // by six font sizes (size 8 gives 48). Otherwise the Y ruler gets whole-number labels
            // over Ymin..Ymax with no unit.
            if (item.Log.UseYLog)
            {
                e.DrawLogRuller(YLog, YReverse, 5.0F, true, true);

                RullerTextInfo3D Graph3DText = new RullerTextInfo3D();
                Graph3DText.FontDirect = Graph3DAxies.X;
                Graph3DText.FontName = item.Yinfo.FontName;
                Graph3DText.FontColor = new SolidBrush(item.Yinfo.FontColor);
                Graph3DText.FontSize = item.Yinfo.FontSize;
                Graph3DText.FontAngle = 0;
                Graph3DText.FontOffset = Graph3DText.FontSize * 6.0F;
                Graph3DText.XAlign = Graph3DTextXAlignments3D.Right;
                Graph3DText.YAlign = Graph3DTextYAlignments3D.Bottom;
                e.DrawLogNumberText(Graph3DText, YLog, YReverse, true, true, true, "");
            }
            else
            {
                e.DrawAxisRullerText(RI_Y, new RulerTypesGDI(ValueYRange, ValueYRange2, "F0", ""), AxisRuller_X, false);
            }

            // Only cascade charts label the Z ruler, with Zmin..Zmax as whole numbers and " RPM",
            // and with the last argument set to true unlike the other label calls. Waterfall Z
            // ticks get no text here.
            switch (item.Type)
            {
                case BD_Chart3DTypes.Waterfall:
                    DateTime st = item.WaterFullStartTime;
                    DateTime et = item.WaterFullEndTime;
                    break;
                case BD_Chart3DTypes.Cascade:
                    e.DrawAxisRullerText(RI_Z, new RulerTypesGDI(ValueZRange, ValueZRange2, "F0", " RPM"), AxisRuller_Y, true);
                    break;
                default:
                    break;
            }

            // Set once and not changed in this method; every segment draw below is gated by it.
            bool drawCheck = true;

            // Each entry of item.Values is one series. SkipCount and valuecount add up over all
            // series for the optional debug counter drawn after the loop.
            if (item.Values != null && item.Values.Count > 0)
            {
                int SkipCount = 0;
                int valuecount = 0;
                for (int w1 = 0; w1 < item.Values.Count; w1++)
                {
                    // Series layout: [0] the points, [1] the data kind, [2] the series' Z value
                    // and [3] a flag that selects the flat baseline in waterfall mode.
                    object[] vv = (object[])item.Values[w1];
                    Point[] Datas = (Point[])vv[0];
                    BD_DATA datatype = (BD_DATA)vv[1];
                    float vv_Z_pos = vv[2].ToFloat();
                    bool RotateCheck = (bool)vv[3];

                    switch (item.Type)
                    {
                        case BD_Chart3DTypes.Cascade:
                            {
                                int SkipCheckCount = 0;
                                // A new pen per series, built from the item's value colour and
                                // thickness.
                                Pen drPen = new Pen(item.ValueColor, item.ValueThickness);

                                // State captured by SkipCheck and kept for this series: the last
                                // stored screen point (NaN until first set), the matching data
                                // point, and a counter that selects the comparison path.
                                PointF SkipCheckpt1 = new PointF(float.NaN, float.NaN);
                                PointF? SkipCheckOrginpt1 = null;

                                // Callback passed to Draw3DAxisZLine with a segment's two
                                // projected points and two data points. While SkipCheckCount is
                                // zero it stores pt1 and pw1's coordinates as the reference and
                                // returns true. Once the counter is 1 or more, it converts screen
                                // and data distances from that reference into X-axis and Y-axis
                                // values and returns false when any of them is 3 or less.
                                Func<System.Drawing.PointF, System.Drawing.PointF, DataPoint3D, DataPoint3D, bool> SkipCheck = (System.Drawing.PointF pt1, System.Drawing.PointF pt2, DataPoint3D pw1, DataPoint3D pw2) =>
                                {
                                    int SkipCheckRange1 = 3;
                                    int SkipCheckRange2 = 5;
                                    int SkipCheckRange3 = 10;
                                    if (SkipCheckCount >= 1)
                                    {
                                        float vippp = e.PointTransValueF(Math.Abs(pt1.X - SkipCheckpt1.X), Graph3DAxies.X, XReverse, YReverse, ZReverse);
                                        float vippp2 = e.PointTransValueF(Math.Abs(pt1.Y - SkipCheckpt1.Y), Graph3DAxies.X, XReverse, YReverse, ZReverse);
                                        float vippp3 = e.PointTransValueF(Math.Abs(pt1.X - SkipCheckpt1.X), Graph3DAxies.Y, XReverse, YReverse, ZReverse);
                                        float vippp4 = e.PointTransValueF(Math.Abs(pt1.Y - SkipCheckpt1.Y), Graph3DAxies.Y, XReverse, YReverse, ZReverse);
                                        
                                        float vippp5 = e.PointTransValueF(Math.Abs(pw1.XData - SkipCheckOrginpt1.Value.X), Graph3DAxies.X, XReverse, YReverse, ZReverse);
                                        float vippp6 = e.PointTransValueF(Math.Abs(pw1.YData - SkipCheckOrginpt1.Value.Y), Graph3DAxies.X, XReverse, YReverse, ZReverse);
                                        float vippp7 = e.PointTransValueF(Math.Abs(pw1.XData - SkipCheckOrginpt1.Value.X), Graph3DAxies.Y, XReverse, YReverse, ZReverse);
                                        float vippp8 = e.PointTransValueF(Math.Abs(pw1.YData - SkipCheckOrginpt1.Value.Y), Graph3DAxies.Y, XReverse, YReverse, ZReverse);


                                        if (vippp <= SkipCheckRange1 || vippp2 <= SkipCheckRange1 ||
                                            vippp3 <= SkipCheckRange1 || vippp4 <= SkipCheckRange1 ||
                                            vippp5 <= SkipCheckRange1 || vippp6 <= SkipCheckRange1 ||
                                            vippp7 <= SkipCheckRange1 || vippp8 <= SkipCheckRange1)
                                        {
                                            return false;
                                        }
                                        else if (SkipCheckRange1 >= vippp || SkipCheckRange1 >= vippp2 ||
                                            SkipCheckRange1 >= vippp3 || SkipCheckRange1 >= vippp4 ||
                                            vippp5 >= SkipCheckRange1 || vippp6 >= SkipCheckRange1 ||
                                            vippp7 >= SkipCheckRange1 || vippp8 >= SkipCheckRange1)
                                        {
                                            return true;
                                        }
                                        else if (vippp < SkipCheckRange2 && vippp2 < SkipCheckRange2 ||
                                            vippp3 < SkipCheckRange2 && vippp4 < SkipCheckRange2 ||
                                            vippp5 < SkipCheckRange2 && vippp6 < SkipCheckRange2 ||
                                            vippp7 < SkipCheckRange2 && vippp8 < SkipCheckRange2)
                                        {
                                            SkipCheckCount = 0;
                                            return true;
                                        }
                                        else if (vippp < SkipCheckRange3 && vippp2 < SkipCheckRange3 &&
                                            vippp3 < SkipCheckRange3 && vippp4 < SkipCheckRange3 &&
                                            vippp5 < SkipCheckRange3 && vippp6 < SkipCheckRange3 &&
                                            vippp7 < SkipCheckRange3 && vippp8 < SkipCheckRange3)
                                        {
                                            SkipCheckCount = 0;
                                            return false;
                                        }
                                        return true;
                                    }

                                    SkipCheckpt1 = pt1;

                                    // NaN or infinite coordinates are stored as 0 so that later
                                    // subtractions against this reference give finite distances.
                                    if (Double.IsNaN(SkipCheckpt1.X))
                                        SkipCheckpt1.X = 0;
                                    if (Double.IsInfinity(SkipCheckpt1.X))
                                        SkipCheckpt1.X = 0;

                                    if (Double.IsNaN(SkipCheckpt1.Y))
                                        SkipCheckpt1.Y = 0;
                                    if (Double.IsInfinity(SkipCheckpt1.Y))
                                        SkipCheckpt1.Y = 0;


                                    PointF orginpt = new PointF((float)pw1.XData, (float)pw1.YData);
                                    if (Double.IsNaN(orginpt.X))
                                        orginpt.X = 0;
                                    if (Double.IsInfinity(orginpt.X))
                                        orginpt.X = 0;
                                    if (Double.IsNaN(orginpt.Y))
                                        orginpt.Y = 0;
                                    if (Double.IsInfinity(orginpt.Y))
                                        orginpt.Y = 0;
                                    SkipCheckOrginpt1 = orginpt;
                                    
                                    
                                    if (Double.IsNaN(SkipCheckpt1.X))
                                        SkipCheckpt1.X = 0;
                                    if (Double.IsInfinity(SkipCheckpt1.X))
                                        SkipCheckpt1.X = 0;
                                    if (Double.IsNaN(SkipCheckpt1.Y))
                                        SkipCheckpt1.Y = 0;
                                    if (Double.IsInfinity(SkipCheckpt1.Y))
                                        SkipCheckpt1.Y = 0;
                                    
                                    

                                    return true;
                                };


                                // Z position for every segment of this series, measured down from
                                // the Z maximum: with Zmax 3000, a series at 1200 is drawn at
                                // 1800.
                                float ites = (float)(item.Zmax - vv_Z_pos);

                                // Number of X slots to walk: Xmax for Hz data, a fixed 300 for
                                // degree data, and 0 for any other type, which draws nothing.
                                float length = 0;
                                switch (item.Calculinfo.FFType)
                                {
                                    case BD_FFTXType.HZ:
                                        length = (float)item.Xmax;
                                        break;
                                    case BD_FFTXType.Degree:
                                        length = 300;
                                        break;
                                    default:
                                        break;
                                }

                                // Each pass joins point i to point i+1. The loop leaves when i
                                // reaches the data length or length − 1; for example, length 300
                                // with 1000 points draws segments 0→1 through 298→299.
                                for (int i = 0; i < length; i++)
                                {

                                    if (Datas.Length <= i)
                                        break;

                                    if (length - 1 <= i)
                                        break;

                                    DataPoint3D p1 = new DataPoint3D();
                                    p1.XData = (float)Datas[i].X;
                                    p1.YData = (float)Datas[i].Y;
                                    // Y values at or below 0.0001, including zero and negatives,
                                    // are raised to 0.1, so every plotted Y is positive.
                                    if (p1.YData <= 0.0001F)
                                        p1.YData = 0.1F;
                                    else if (p1.YData <= 0.00001F)
                                        p1.YData = 0.1F;
                                    else if (p1.YData <= 0.000001F)
                                        p1.YData = 0.1F;
                                    else if (p1.YData <= 0.0000001F)
                                        p1.YData = 0.1F;


                                    DataPoint3D p2 = new DataPoint3D();
                                    p2.XData = (float)Datas[i + 1].X;
                                    p2.YData = (float)Datas[i + 1].Y;
                                    if (p2.YData <= 0.0001F)
                                        p2.YData = 0.1F;
                                    else if (p2.YData <= 0.00001F)
                                        p2.YData = 0.1F;
                                    else if (p2.YData <= 0.000001F)
                                        p2.YData = 0.1F;
                                    else if (p1.YData <= 0.0000001F)
                                        p2.YData = 0.1F;



                                    // When either axis is logarithmic, both ends go through
                                    // VirtLog. A non-log Z descriptor is passed, so only X and Y
                                    // are remapped.
                                    if (XLog.isLog || YLog.isLog)
                                    {
                                        //로그로 포인트 변경처리.


                                        p1 = e.VirtLog(p1, XLog, YLog, new LogInfo { Axies = Graph3DAxies.Z, isLog = false });
                                        p2 = e.VirtLog(p2, XLog, YLog, new LogInfo { Axies = Graph3DAxies.Z, isLog = false });
                                    }


                                    // In cascade mode the segment's Z is the series offset ites;
                                    // the waterfall branch passes the series index instead.
                                    if (drawCheck)
                                        e.Draw3DAxisZLine(p1, p2, ites,
                                         drPen, XReverse, YReverse, ZReverse, SkipCheck);
                                }
                                // Adds this series' counter to the skip total and counts all its
                                // points toward the drawn total.
                                SkipCount += SkipCheckCount;
                                valuecount += Datas.Length;
                            }
                            break;
                        case BD_Chart3DTypes.Waterfall:
                            {
                                Pen drPen = new Pen(item.ValueColor, item.ValueThickness);

                                int SkipCheckCount = 0;

                                PointF SkipCheckpt1 = new PointF(float.NaN, float.NaN);
                                PointF? SkipCheckOrginpt1 = null;

                                // Waterfall version of the callback. It stores the reference the
                                // same way while SkipCheckCount is zero. Once the counter is 1 or
                                // more, any of the eight axis distances at or below 2 increments
                                // the counter and returns false; otherwise it returns true.
                                Func<System.Drawing.PointF, System.Drawing.PointF, DataPoint3D, DataPoint3D, bool> SkipCheck = (System.Drawing.PointF pt1, System.Drawing.PointF pt2, DataPoint3D pw1, DataPoint3D pw2) =>
                                {
                                    int SkipCheckRange1 = 2;
                                    int SkipCheckRange2 = 6;
                                    int SkipCheckRange3 = 12;
                                    int SkipCheckRange1_temp = SkipCheckRange1;
                                    int SkipCheckRange2_temp = SkipCheckRange2;
                                    int SkipCheckRange3_temp = SkipCheckRange3;

                                    if (SkipCheckCount >= 1)
                                    {
                                        float vippp = e.PointTransValueF(Math.Abs(pt1.X - SkipCheckpt1.X), Graph3DAxies.X, XReverse, YReverse, ZReverse);
                                        float vippp2 = e.PointTransValueF(Math.Abs(pt1.Y - SkipCheckpt1.Y), Graph3DAxies.X, XReverse, YReverse, ZReverse);
                                        float vippp3 = e.PointTransValueF(Math.Abs(pt1.X - SkipCheckpt1.X), Graph3DAxies.Y, XReverse, YReverse, ZReverse);
                                        float vippp4 = e.PointTransValueF(Math.Abs(pt1.Y - SkipCheckpt1.Y), Graph3DAxies.Y, XReverse, YReverse, ZReverse);

                                        float vippp5 = e.PointTransValueF(Math.Abs(pw1.XData - SkipCheckOrginpt1.Value.X), Graph3DAxies.X, XReverse, YReverse, ZReverse);
                                        float vippp6 = e.PointTransValueF(Math.Abs(pw1.YData - SkipCheckOrginpt1.Value.Y), Graph3DAxies.X, XReverse, YReverse, ZReverse);
                                        float vippp7 = e.PointTransValueF(Math.Abs(pw1.XData - SkipCheckOrginpt1.Value.X), Graph3DAxies.Y, XReverse, YReverse, ZReverse);
                                        float vippp8 = e.PointTransValueF(Math.Abs(pw1.YData - SkipCheckOrginpt1.Value.Y), Graph3DAxies.Y, XReverse, YReverse, ZReverse);
                                        

                                        if (vippp <= SkipCheckRange1 || vippp2 <= SkipCheckRange1 ||
                                            vippp3 <= SkipCheckRange1 || vippp4 <= SkipCheckRange1 ||
                                            vippp5 <= SkipCheckRange1 || vippp6 <= SkipCheckRange1 ||
                                            vippp7 <= SkipCheckRange1 || vippp8 <= SkipCheckRange1)
                                        {
                                            SkipCheckRange1 = SkipCheckRange1_temp;
                                            SkipCheckRange2 = SkipCheckRange2_temp;
                                            SkipCheckRange3 = SkipCheckRange3_temp;
                                            SkipCheckCount++;
                                            return false;
                                        }
                                        else
                                        {
                                            SkipCheckRange1 = SkipCheckRange1_temp;
                                            SkipCheckRange2 = SkipCheckRange2_temp;
                                            SkipCheckRange3 = SkipCheckRange3_temp;
                                            return true;
                                        }
                                    }

                                    SkipCheckpt1 = pt1;

                                    if (Double.IsNaN(SkipCheckpt1.X))
                                        SkipCheckpt1.X = 0;
                                    if (Double.IsInfinity(SkipCheckpt1.X))
                                        SkipCheckpt1.X = 0;

                                    if (Double.IsNaN(SkipCheckpt1.Y))
                                        SkipCheckpt1.Y = 0;
                                    if (Double.IsInfinity(SkipCheckpt1.Y))
                                        SkipCheckpt1.Y = 0;


                                    PointF orginpt = new PointF((float)pw1.XData, (float)pw1.YData);
                                    if (Double.IsNaN(orginpt.X))
                                        orginpt.X = 0;
                                    if (Double.IsInfinity(orginpt.X))
                                        orginpt.X = 0;
                                    if (Double.IsNaN(orginpt.Y))
                                        orginpt.Y = 0;
                                    if (Double.IsInfinity(orginpt.Y))
                                        orginpt.Y = 0;
                                    SkipCheckOrginpt1 = orginpt;

                                    if (Double.IsNaN(SkipCheckpt1.X))
                                        SkipCheckpt1.X = 0;
                                    if (Double.IsInfinity(SkipCheckpt1.X))
                                        SkipCheckpt1.X = 0;
                                    if (Double.IsNaN(SkipCheckpt1.Y))
                                        SkipCheckpt1.Y = 0;
                                    if (Double.IsInfinity(SkipCheckpt1.Y))
                                        SkipCheckpt1.Y = 0;



                                    return true;
                                };

                                int wc = 0;



                                // With the rotate flag set, a flat baseline is drawn instead of
                                // the data: one segment per adjacent index pair, with X equal to
                                // the index and Y equal to Ymin for boiler data or 0.1 otherwise.
                                // Example: 5 points give 4 segments, X 0→1 through 3→4.
                                if (RotateCheck)
                                {
                                    for (int j = 0; j < Datas.Length; j++)
                                    {
                                        if (Datas.Length - 1 <= j)
                                            break;
                                        
                                        DataPoint3D po1 = new DataPoint3D();
                                        po1.XData = j;
                                        if(item.Calculinfo.isBoiler)
                                            po1.YData = (float)item.Ymin;
                                        else
                                            po1.YData = 0.1F;

                                        DataPoint3D po2 = new DataPoint3D();
                                        po2.XData = j + 1;
                                        if (item.Calculinfo.isBoiler)
                                            po2.YData = (float)item.Ymin;
                                        else
                                            po2.YData = 0.1F;



                                        if (XLog.isLog || YLog.isLog)
                                        {
                                            //로그로 포인트 변경처리.

                                            po1 = e.VirtLog(po1, XLog, YLog, new LogInfo { Axies = Graph3DAxies.Z, isLog = false });
                                            po2 = e.VirtLog(po2, XLog, YLog, new LogInfo { Axies = Graph3DAxies.Z, isLog = false });
                                        }

                                        // Waterfall segments receive w1, the series' position in
                                        // item.Values, as their Z, rather than the series' stored
                                        // Z value.
                                        if (drawCheck)
                                            e.Draw3DAxisZLine(po1, po2, w1, drPen, XReverse, YReverse, ZReverse,
                                             SkipCheck);
                                    }




                                }
                                else
                                {
                                    // An empty series draws nothing and adds 0 to valuecount.
                                    if (Datas.Length != 0)
                                    {

                                        Point D1 = Datas[wc];
                                        // Boiler data walks every point. Other data uses the same
                                        // rule as the cascade branch: Xmax for Hz, 300 for degree,
                                        // 0 otherwise.
                                        float length = 0;
                                        //20231123 요건 보일러 V_t 일 경우는 좀 갯수에 제한을 두지 않기로...
                                        if(item.Calculinfo.isBoiler)
                                            length = (float)Datas.Length;
                                        else
                                        {
                                            switch (item.Calculinfo.FFType)
                                            {
                                                case BD_FFTXType.HZ:
                                                    length = (float)item.Xmax;
                                                    break;
                                                case BD_FFTXType.Degree:
                                                    length = 300;
                                                    break;
                                                default:
                                                    break;
                                            }
                                            
                                        }

                                        for (int i = 0; i < length; i++)
                                        {

                                            if (Datas.Length <= i)
                                                break;

                                            if (length - 1 <= i)
                                                break;

                                            DataPoint3D p1 = new DataPoint3D();
                                            p1.XData = (float)Datas[i].X;
                                            p1.YData = (float)Datas[i].Y;

                                            // Boiler Y is clamped into [Ymin, Ymax]: with Ymin 0
                                            // and Ymax 100, 150 becomes 100 and −5 becomes 0.
                                            // Other data only raises values at or below 0.0001 to
                                            // Ymin.
                                            if(item.Calculinfo.isBoiler)
                                            {
                                                if(p1.YData > item.Ymax)
                                                    p1.YData = (float)item.Ymax;
                                                else if (p1.YData <= item.Ymin)
                                                    p1.YData = (float)item.Ymin;
                                            }
                                            else
                                            {
                                                if (p1.YData <= 0.0001F)
                                                    p1.YData = (float)item.Ymin;
                                            }

                                            

                                            DataPoint3D p2 = new DataPoint3D();
                                            p2.XData = (float)Datas[i + 1].X;
                                            p2.YData = (float)Datas[i + 1].Y;

                                            if (item.Calculinfo.isBoiler)
                                            {
                                                if (p2.YData > item.Ymax)
                                                    p2.YData = (float)item.Ymax;
                                                else if (p2.YData <= item.Ymin)
                                                    p2.YData = (float)item.Ymin;
                                            }
                                            else
                                            {
                                                if (p2.YData <= 0.0001F)
                                                    p2.YData = (float)item.Ymin;
                                            }

                                            // Log mapping works as in the cascade branch: X and Y
                                            // are remapped, Z is left as it is.
                                            if (XLog.isLog || YLog.isLog)
                                            {
                                                //로그로 포인트 변경처리.
                                                p1 = e.VirtLog(p1, XLog, YLog, new LogInfo { Axies = Graph3DAxies.Z, isLog = false });
                                                p2 = e.VirtLog(p2, XLog, YLog, new LogInfo { Axies = Graph3DAxies.Z, isLog = false });
                                            }

                                            if (drawCheck)
                                                e.Draw3DAxisZLine(p1, p2, w1, drPen, XReverse, YReverse, ZReverse,
                                                 SkipCheck);
                                        }
                                        wc++;
                                    }
                                }


                                SkipCount += SkipCheckCount;
                                valuecount += Datas.Length;
                            }
                            break;
                        default:


                            break;
                    }
                    

                }

                // Debug readout: when isShowDrawPointCheck is set and a GDI Graphics exists, it
                // writes the skip total and the drawn count (values minus skips) in 6-point
                // Tahoma, 100 units right of the rectangle's top-left corner.
                if (isShowDrawPointCheck)
                {
                    if (e.g != null)
                        e.DrawString("[개발용]Skip 개수 " + SkipCount.ToString() + "개 / 실제 Drawing 개수 : " + (valuecount - SkipCount).ToString() + "개", new Font("tahoma", 6), Brushes.Black,
                         new PointF((float)newRect.X + 100, (float)newRect.Y), null);
                }
            }
                

            // Cascade charts get order lines at the fixed X values 30, 60, 90, 120, 180 and 240.
            switch (item.Type)
            {
                case BD_Chart3DTypes.Cascade:
                    Region r = e.EdgePointsRegion();
                    GraphicsPath gph = new GraphicsPath();
                    gph.AddPolygon(e.PlanePoints(Graph3DAxies.Y).ToArray());

                    List<int> line_list_num = new List<int>() { 30, 60, 90, 120, 180, 240 };
                    foreach (int line_num in line_list_num)
                    {
                        // Values at or above the X maximum are left out: with Xmax 100, only 30,
                        // 60 and 90 are drawn.
                        if (ValueXRange2 <= line_num)
                            continue;

                        float line_num_f = 0;
                        // Under X log the value is log-mapped and converted by PointTransValueF
                        // before use; with linear X the number is used directly.
                        if (XLog.isLog)
                        {
                            line_num_f = e.PointTransValueF(e.VirtLog(line_num, XLog), Graph3DAxies.X, XLog.isReverse, YLog.isReverse, false);
                        }
                        else
                        {
                            line_num_f = line_num;
                        }

                        // gv and gv1 are the same point, (value, 0, Zmin), and vv is (0, 0, Zmax).
                        // The line runs from gv to vv, and the label is placed at gv1.
                        Graph3DVector gv = e.ValueTransPoint(new Graph3DVector(line_num_f, 0, ValueZRange), false, false, false);
                        Graph3DVector vv = e.ValueTransPoint(new Graph3DVector(0, 0, ValueZRange2), false, false, false);
                        Graph3DVector gv1 = e.ValueTransPoint(new Graph3DVector(line_num_f, 0, ValueZRange), false, false, false);
                        // The projected start point, moved 6 units in Y, must lie inside the Z
                        // plane; otherwise both the line and its label are skipped.
                        if (e.IsInPlane(e.Vector3TransPointF(new Graph3DVector(gv.X, gv.Y + 6, gv.Z)), Graph3DAxies.Z) == false)
                            continue;
                        e.DrawLine3D(gv, vv, new Pen(new SolidBrush(item.Cascade_LineColor), 1.5F));

                        // The label is the value divided by 60 with an X suffix: 30 gives "0.5X",
                        // 60 gives "1X" and 240 gives "4X".
                        string llss = ((float)((float)line_num / 60F)).ToString() + "X";
                        e.Draw3DText(llss, gv1,
                            new RullerTextInfo3D
                            {
                                FontName = "tahoma",
                                FontColor = new SolidBrush(item.Cascade_TextColor),
                                FontSize = item.Cascade_TextSize,
                                XAlign = Graph3DTextXAlignments3D.Center,
                                YAlign = Graph3DTextYAlignments3D.Bottom,                                
                            }, 0);
                    }
                    break;
                default:
                    break;
            }

            // Restores the GDI state saved at the start, so it must run after all drawing.
            if (e.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(e.g);
            }

            // In normal view, the item's hit area is reported to the itemGeometry callback as its
            // plain rectangle, not the drawn 3D shape.
            if (e.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (e.itemGeometry != null)
                {
                    e.itemGeometry(new List<Geometry> { new RectangleGeometry { Rect = newRect } });
                }

            }
        }
        
        /// <summary>
        /// Applies the snap-grid style: ten large divisions, no small ones, and width-1 pens of the
        /// given brush for both. g and r refer to the same object as ValueData, so each count is
        /// written twice to one ruler.
        /// </summary>
        private static void BD_3DGraph_SnapSetting(AxisPlaneRuller ValueData, Brush Color)
        {
            AxisPlaneRuller g = ValueData;
            int num;
            ValueData.LargeRullerCount = (num = 10);
            g.LargeRullerCount = num;

            AxisPlaneRuller r = ValueData;
            ValueData.SmallRullerCount = (num = 0);
            r.SmallRullerCount = num;

            ValueData.LargeRullerPen = new Pen(Color, 1F);
            ValueData.SmallRullerPen = new Pen(Color, 1F);
        }
        /// <summary>
        /// Fills the X-axis ruler style. It sets ten large ticks of length 10 and thickness 2
        /// pointing toward minus, labels rotated −90 degrees, and small ticks hidden with no text;
        /// a null rinfo falls back to default styling. The label offset is negative: six font sizes
        /// below size 8 and four from size 8 up, so size 7 gives −42 and size 10 gives −40.
        /// </summary>
        private static void BD_3DGraph_SetXAxisRDI(RullerDrawInfo3D Info, BD_3DGraphRulerInfo rinfo)
        {
            if (rinfo == null)
                rinfo = new BD_3DGraphRulerInfo();

            Info.LargeRuller = new RullerInfo3D();
            Info.LargeRuller.RullerType = Graph3DAxies.Z;
            Info.LargeRuller.RullerCount = 10;
            Info.LargeRuller.RullerLen = 10;
            Info.LargeRuller.RullerDirect1 = Graph3DRullerDirects.MINUS;
            Info.LargeRuller.RullerDirect2 = Graph3DRullerDirects.None;
            Info.LargeRuller.RullerColor = new SolidBrush(rinfo.RullerColor);
            Info.LargeRuller.Thickness = 2;
            Info.LargeRuller.TextInfo.FontDirect = Graph3DAxies.Z;
            Info.LargeRuller.TextInfo.FontAngle = -90;
            Info.LargeRuller.TextInfo.FontColor = new SolidBrush(rinfo.FontColor);
            Info.LargeRuller.TextInfo.FontName = rinfo.FontName;
            Info.LargeRuller.TextInfo.FontSize = rinfo.FontSize;

            if (Info.LargeRuller.TextInfo.FontSize < 8)
            {
                Info.LargeRuller.TextInfo.FontOffset = -Info.LargeRuller.TextInfo.FontSize * 6;
            }
            else
            {
                Info.LargeRuller.TextInfo.FontOffset = -Info.LargeRuller.TextInfo.FontSize * 4;
            }
                
            Info.LargeRuller.TextInfo.XAlign = Graph3DTextXAlignments3D.Center;
            Info.LargeRuller.TextInfo.YAlign = Graph3DTextYAlignments3D.Top;

            Info.SmallRuller.RullerShow = false;
            Info.SmallRuller.RullerColor = Info.LargeRuller.RullerColor;
            Info.SmallRuller.TextInfo = null;
        }
        /// <summary>
        /// Y-axis ruler style: three large ticks of length 10 and thickness 1, with minus in the
        /// second direction slot. Labels are unrotated, right-aligned and offset by four font sizes
        /// (size 9 gives 36). Small ticks are hidden with no text, and a null rinfo gets defaults.
        /// </summary>
        private static void BD_3DGraph_SetYAxisRDI(RullerDrawInfo3D Info, BD_3DGraphRulerInfo rinfo)
        {
            if (rinfo == null)
                rinfo = new BD_3DGraphRulerInfo();

            Info.LargeRuller = new RullerInfo3D();
            Info.LargeRuller.RullerType = Graph3DAxies.Y;
            Info.LargeRuller.RullerCount = 3;
            Info.LargeRuller.RullerLen = 10;
            Info.LargeRuller.RullerDirect1 = Graph3DRullerDirects.None;
            Info.LargeRuller.RullerDirect2 = Graph3DRullerDirects.MINUS;
            Info.LargeRuller.RullerColor =new SolidBrush(rinfo.RullerColor);
            Info.LargeRuller.Thickness = 1;
            Info.LargeRuller.TextInfo.FontDirect = Graph3DAxies.X;
            Info.LargeRuller.TextInfo.FontAngle = 0;
            Info.LargeRuller.TextInfo.FontColor = new SolidBrush(rinfo.FontColor);
            Info.LargeRuller.TextInfo.FontName = rinfo.FontName;
            Info.LargeRuller.TextInfo.FontSize = rinfo.FontSize;
            Info.LargeRuller.TextInfo.FontOffset = Info.LargeRuller.TextInfo.FontSize * 4;
            Info.LargeRuller.TextInfo.XAlign = Graph3DTextXAlignments3D.Right;
            Info.LargeRuller.TextInfo.YAlign = Graph3DTextYAlignments3D.Center;

            Info.SmallRuller.RullerShow = false;
            Info.SmallRuller.RullerColor = Info.LargeRuller.RullerColor;
            Info.SmallRuller.TextInfo = null;
        }
        /// <summary>
        /// Z-axis ruler style: seven large ticks of length 15 pointing toward plus, with labels
        /// left-aligned at −2 font sizes (size 10 gives −20). Small ticks are hidden and take the
        /// large colour; unlike the X and Y helpers, this one leaves the small ruler's TextInfo as
        /// it is.
        /// </summary>
        private static void BD_3DGraph_SetZAxisRDI(RullerDrawInfo3D Info, BD_3DGraphRulerInfo rinfo)
        {
            if (rinfo == null)
                rinfo = new BD_3DGraphRulerInfo();

            Info.LargeRuller = new RullerInfo3D();
            Info.LargeRuller.RullerType = Graph3DAxies.Z;
            Info.LargeRuller.RullerCount = 7;
            Info.LargeRuller.RullerLen = 15;
            Info.LargeRuller.RullerDirect1 = Graph3DRullerDirects.PLUS;
            Info.LargeRuller.RullerDirect2 = Graph3DRullerDirects.None;
            Info.LargeRuller.RullerColor = new SolidBrush(rinfo.RullerColor);
            Info.LargeRuller.Thickness = 1;
            Info.LargeRuller.TextInfo.FontDirect = Graph3DAxies.X;
            Info.LargeRuller.TextInfo.FontAngle = 0;
            Info.LargeRuller.TextInfo.FontColor = new SolidBrush(rinfo.FontColor);
            Info.LargeRuller.TextInfo.FontName = rinfo.FontName;
            Info.LargeRuller.TextInfo.FontSize = rinfo.FontSize;
            Info.LargeRuller.TextInfo.FontOffset = -(Info.LargeRuller.TextInfo.FontSize * 2);
            Info.LargeRuller.TextInfo.XAlign = Graph3DTextXAlignments3D.Left;
            Info.LargeRuller.TextInfo.YAlign = Graph3DTextYAlignments3D.Center;
            
            
            Info.SmallRuller.RullerShow = false;
            Info.SmallRuller.RullerColor = Info.LargeRuller.RullerColor;
            
        }
        /// <summary>
        /// The body is empty, so a call has no effect.
        /// </summary>
        public static void BD_SingleWireDrawingCalCul(ItemPaintArgs paint, BD_SingleWireDrawing item)
        {
        }
        /// <summary>
        /// Resolves the draw rectangle with the same zero-size fallback as the 3D graph. It sets
        /// and then at once restores GDI quality state with nothing drawn between, and in normal
        /// view reports the rectangle to itemGeometry.
        /// </summary>
        public static void BD_SingleWireDrawingDraw(ItemPaintArgs paint, Rect DrawArea, BD_SingleWireDrawing item, BDEditorData Data)
        {
 
                  
            BD_SingleWireDrawing b = item;
            if (DrawArea.Width == 0 && DrawArea.Height == 0)
            {
                DrawArea = new Rect(b.GraphicLayer.Rect_X, b.GraphicLayer.Rect_Y, b.GraphicLayer.Rect_Width, b.GraphicLayer.Rect_Height);
            }
            Rect newRect = DrawArea;

            
            
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }

            
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry { Rect = newRect } });
                }
            }
        }
        /// <summary>
        /// The body is empty, so a call has no effect.
        /// </summary>
        public static void BD_BodeGraphCalCul(ItemPaintArgs paint, BD_BodeGraph item)
        {
        }
        /// <summary>
        /// Same sequence as BD_SingleWireDrawingDraw for a Bode graph item: rectangle fallback,
        /// paired GDI set and reset with nothing drawn, then the rectangle as hit geometry in
        /// normal view.
        /// </summary>
        public static void BD_BodeGraphDraw(ItemPaintArgs paint, Rect DrawArea, BD_BodeGraph item, BDEditorData Data)
        {
 
                  
            BD_BodeGraph b = item;
            if (DrawArea.Width == 0 && DrawArea.Height == 0)
            {
                DrawArea = new Rect(b.GraphicLayer.Rect_X, b.GraphicLayer.Rect_Y, b.GraphicLayer.Rect_Width, b.GraphicLayer.Rect_Height);
            }
            Rect newRect = DrawArea;

            
            
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }

            
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry { Rect = newRect } });
                }
            }
        }
        
        /// <summary>
        /// The body is empty, so a call has no effect.
        /// </summary>
        public static void BD_StatisticsGraphCalCul(ItemPaintArgs paint, BD_StatisticsGraph item)
        {
        }
    }
}
