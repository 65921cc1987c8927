/*
 * Renders two kinds of project drawing objects on WPF `ShapeEx` controls: a distribution chart and
 * a digital clock. Each control is bound through `Load`, which stores the drawing data and project
 * data, builds the address list and applies the layer settings in `RefreshItem`. Rendering then
 * runs from `OnRender` into `OnRenderDrawing`: background first, then the chart or the time text,
 * then the base drawing. The `OnRenderDrawingPreview` methods draw the same content into a
 * caller's `DrawingContext` without `Load`, and put the shadow effect on the parent canvas. The
 * chart keeps parallel per-series lists that `EditModePreviewData` rebuilds or updates, and fills
 * its sample points with random values inside each series' Y range.
 */
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using sydetro;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ClientSolution
{
    /// <summary>
    /// Chart control for a `GraphicLoggingDistribution` object. Every series in `DrawData.Infos` is
    /// turned into entries in the parallel lists declared further down, and those lists are passed
    /// to `Draw_DistributeGraph`.
    /// </summary>
    public class GraphicLoggingDistributionEx : ShapeEx
    {
        /// <summary>
        /// Project data passed to the address lookup, the background fill and the chart drawing; it
        /// is set by `Load` or by the preview method.
        /// </summary>
        ProjectData PData;
        /// <summary>
        /// Drawing object being rendered. `Load` also assigns it to `ObjectData`, so the base class
        /// and this class hold the same instance.
        /// </summary>
        public GraphicLoggingDistribution DrawData;

        /// <summary>
        /// `PData` must be assigned before `GetObjectAddressList`, which reads it. `RefreshItem`
        /// then copies the layer settings and fills the series lists, so the control is ready to
        /// render when `Load` returns.
        /// </summary>
        public void Load(GraphicLoggingDistribution _DrawData, ProjectData _PData)
        {
            this.ObjectData = DrawData = _DrawData;
            PData = _PData;
            // The address list is built from both the project data and the drawing object;
            // `RefreshAddress` rebuilds it the same way.
            this.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }

        /// <summary>
        /// The list is rebuilt from the current `PData` and `DrawData` before the base class
        /// handles it, so the base sees the new addresses.
        /// </summary>
        public override void RefreshAddress()
        {
            this.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }

        /// <summary>
        /// Copies key, group, angle, default shape values, shadow and blink from the graphic layer,
        /// then refreshes the series data. If `DrawData` is null, only `base.RefreshItem` runs.
        /// </summary>
        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                this.Key = DrawData.GraphicLayer.ObjectKey;
                this.GroupKey = DrawData.GraphicLayer.GroupID;
                this.Angle = DrawData.GraphicLayer.Angle;

                #region 기존 Shape 값을 세팅해 준다
                // Applies the shared layer settings to this control before the chart-specific
                // values are set.
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                #endregion
                #region 그림자 효과 설정 및 깜빡임 기기 여부
                // The shadow is built from the layer's figure effects with a second argument of 0,
                // and blinking follows the same effects' `Blink` flag.
                this.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0d);
                this.ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                #endregion
                this.InvalidateVisual();
                // `InvalidateVisual` only schedules a render, so refreshing the series lists right
                // after it still has them ready before `OnRender` runs.
                EditModePreviewData();
                // An empty handler, so simulation refreshes change nothing on this chart.
                this.SimulationRefreshAction = (e) =>
                {
                };
            }
            // Runs whether or not `DrawData` was set.
            base.RefreshItem();
        }

        /// <summary>
        /// WPF render entry point. It draws at the control's own size with `isOnlyDrawing` false,
        /// so drawing starts at the origin.
        /// </summary>
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, this.ShapeExRenderSize, false);
        }
        /// <summary>
        /// Paints the background, then the chart, then the base drawing. When `isOnlyDrawing` is
        /// false, only the size of the passed rectangle is used. For example, (50, 20, 200, 100)
        /// becomes (0, 0, 200, 100). When it is true, the rectangle is used as given, offset
        /// included.
        /// </summary>
        public override void OnRenderDrawing(DrawingContext gr, System.Windows.Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            System.Windows.Rect DrawingRect = new System.Windows.Rect();
            if (!isOnlyDrawing)
                DrawingRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DrawingRect = ShapeExRenderSize;

            // Only the first background entry is used, and it is drawn only when the list is
            // non-empty and that entry is not null.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                FillSetting bg = DrawData.GraphicLayer.Background[0];
                if (bg != null)
                    SETBACK(bg, gr, PData, DrawingRect, BlinkCnt);
            }

            // Called with false before the chart is drawn.
            IsFillIsNotSelected(false);

            // Both branches compute the same flags and make the same `Draw_DistributeGraph` call,
            // so the simulation mode does not change what is drawn here.
            if (this.isSimulation == SimulationModes.NONE)
            {
                bool UseStart = false;


                // `UseStart` is true only for the `로그기준` start location; every other value gives
                // false.
                if (DrawData.DataStartLocation == TrendStartLocation.로그기준)
                    UseStart = true;
                else
                    UseStart = false;



                bool UseTopXaxis = false;
                // The top X axis flag is true only when `AxisTop` is `항상사용`.
                if (DrawData.AxisTop == TrendXaxisDirect.항상사용)
                    UseTopXaxis = true;
                else
                    UseTopXaxis = false;

                bool UseRightYaxis = false;
                // The flag is passed as Draw_DistributeGraph's AxisLeft (true: Y axis on the left).
                if (DrawData.AxisLeft == TrendYaxisDirect.항상사용)
                    UseRightYaxis = true;
                else
                    UseRightYaxis = false;

                // Passed as the last argument to the chart and never set true in this method.
                bool isDBCountReadFailed = false;
                int _DataCount = 100;

                #region Display 갯수 산출
                // A static display count is decoded from its stored bytes and converted to an
                // integer; any other value type falls back to 100 points.
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.값)
                    _DataCount = DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount.StaticValueType, DrawData.DataDisplayCount.StaticValue).ToInteger();
                else
                    _DataCount = 100;
                #endregion

                // The X axis settings go in first (rate, margin, top flag, count, pen, background,
                // ruler flag), then the same group for the Y axis. After those come the graph back
                // color and the parallel per-series lists filled by `EditModePreviewData`. Index i
                // of every list belongs to series `Infos[i]`.
                GarphicDrawingPannelLibrary.GraphDraw_DistributionChart.Draw_DistributeGraph(
                    PData,
                gr,
                DrawingRect,
                this.BlinkCnt,
                    UseStart, _DataCount,
                (double)DrawData.GraphInfoXaxis.RullerAxis_Rate, (double)DrawData.GraphInfoXaxis.RullerAxis_Margin, UseTopXaxis,
                (uint)DrawData.GraphInfoXaxis.RullerAxis_Count,
                new Pen(ExtensionDrawing.ToSolidColorBrush(DrawData.GraphInfoXaxis.RullerAxis_RullerColor), DrawData.GraphInfoXaxis.RullerAxis_Thickness), DrawData.GraphInfoXaxis.RullerAxis_Background, DrawData.GraphInfoXaxis.RullerAxis_UseRuller,
                (double)DrawData.GraphInfoYaxis.RullerAxis_Rate, (double)DrawData.GraphInfoYaxis.RullerAxis_Margin, UseRightYaxis,
                (uint)DrawData.GraphInfoYaxis.RullerAxis_Count,
                new Pen(ExtensionDrawing.ToSolidColorBrush(DrawData.GraphInfoYaxis.RullerAxis_RullerColor), DrawData.GraphInfoYaxis.RullerAxis_Thickness), DrawData.GraphInfoYaxis.RullerAxis_Background, DrawData.GraphInfoYaxis.RullerAxis_UseRuller,
                DrawData.GraphBackColor,
                this.UsePoint,
                this.ColorPoint,
                4,
                this.PointTypes,
                this.UseLine,
                this.ColorLine,
                this.YMINData,
                this.YMaxData,
                this.XMINData,
                this.XMaxData,
                this.TotalItem,
                this.UseWarning,
                this.ValueUp,
                this.ValueUpLineColor,
                this.ValueUpPointColor,
                this.ValueDown,
                this.ValueDownLineColor,
                this.ValueDownPointColor,
                isDBCountReadFailed);
            }
            else
            {
                // Simulation branch: same flag logic and the same chart call as the branch above.
                bool UseStart = false;


                if (DrawData.DataStartLocation == TrendStartLocation.로그기준)
                    UseStart = true;
                else
                    UseStart = false;



                bool UseTopXaxis = false;
                if (DrawData.AxisTop == TrendXaxisDirect.항상사용)
                    UseTopXaxis = true;
                else
                    UseTopXaxis = false;

                bool UseRightYaxis = false;
                if (DrawData.AxisLeft == TrendYaxisDirect.항상사용)
                    UseRightYaxis = true;
                else
                    UseRightYaxis = false;

                bool isDBCountReadFailed = false;
                int _DataCount = 100;

                #region Display 갯수 산출
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.값)
                    _DataCount = DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount.StaticValueType, DrawData.DataDisplayCount.StaticValue).ToInteger();
                else
                    _DataCount = 100;
                #endregion

                GarphicDrawingPannelLibrary.GraphDraw_DistributionChart.Draw_DistributeGraph(
                    PData,
                gr,
                DrawingRect,
                this.BlinkCnt,
                    UseStart, _DataCount,
                (double)DrawData.GraphInfoXaxis.RullerAxis_Rate, (double)DrawData.GraphInfoXaxis.RullerAxis_Margin, UseTopXaxis,
                (uint)DrawData.GraphInfoXaxis.RullerAxis_Count,
                new Pen(ExtensionDrawing.ToSolidColorBrush(DrawData.GraphInfoXaxis.RullerAxis_RullerColor), DrawData.GraphInfoXaxis.RullerAxis_Thickness), DrawData.GraphInfoXaxis.RullerAxis_Background, DrawData.GraphInfoXaxis.RullerAxis_UseRuller,
                (double)DrawData.GraphInfoYaxis.RullerAxis_Rate, (double)DrawData.GraphInfoYaxis.RullerAxis_Margin, UseRightYaxis,
                (uint)DrawData.GraphInfoYaxis.RullerAxis_Count,
                new Pen(ExtensionDrawing.ToSolidColorBrush(DrawData.GraphInfoYaxis.RullerAxis_RullerColor), DrawData.GraphInfoYaxis.RullerAxis_Thickness), DrawData.GraphInfoYaxis.RullerAxis_Background, DrawData.GraphInfoYaxis.RullerAxis_UseRuller,
                DrawData.GraphBackColor,
                this.UsePoint,
                this.ColorPoint,
                4,
                this.PointTypes,
                this.UseLine,
                this.ColorLine,
                this.YMINData,
                this.YMaxData,
                this.XMINData,
                this.XMaxData,
                this.TotalItem,
                this.UseWarning,
                this.ValueUp,
                this.ValueUpLineColor,
                this.ValueUpPointColor,
                this.ValueDown,
                this.ValueDownLineColor,
                this.ValueDownPointColor,
                isDBCountReadFailed);
            }

            // Base drawing runs last, over the background and the chart, with the same rectangle.
            base.OnRenderDrawing(gr, DrawingRect, isOnlyDrawing);
        }

        /// <summary>
        /// Draws a chart from the given data into the caller's context without `Load`. It binds the
        /// data, sets the shadow on `Parent`, refreshes the series lists, then draws the same way
        /// as `OnRenderDrawing`. The address list and key fields are not set here.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicLoggingDistribution _DrawData, ProjectData _PData, System.Windows.Media.DrawingContext gr, System.Windows.Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            // Rebinds `ObjectData`, `DrawData` and `PData` on every call, so the data passed to
            // the latest preview replaces whatever `Load` stored.
            this.ObjectData = DrawData = _DrawData;
            PData = _PData;

            // The shadow goes on the parent canvas, not on this control as `RefreshItem` does.
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0d);


            // Must run before drawing, since the chart reads the series lists this call rebuilds
            // or updates from `_DrawData`.
            EditModePreviewData();




            System.Windows.Rect DrawingRect = new System.Windows.Rect();
            if (!isOnlyDrawing)
                DrawingRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DrawingRect = ShapeExRenderSize;

            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                FillSetting bg = DrawData.GraphicLayer.Background[0];
                if (bg != null)
                    SETBACK(bg, gr, PData, DrawingRect, BlinkCnt);
            }

            IsFillIsNotSelected(false);

            // Only the `NONE` mode draws the chart in a preview. In a simulation mode, only the
            // background and the base drawing appear.
            if (this.isSimulation == SimulationModes.NONE)
            {
                bool UseStart = false;


                if (DrawData.DataStartLocation == TrendStartLocation.로그기준)
                    UseStart = true;
                else
                    UseStart = false;



                bool UseTopXaxis = false;
                if (DrawData.AxisTop == TrendXaxisDirect.항상사용)
                    UseTopXaxis = true;
                else
                    UseTopXaxis = false;

                bool UseRightYaxis = false;
                if (DrawData.AxisLeft == TrendYaxisDirect.항상사용)
                    UseRightYaxis = true;
                else
                    UseRightYaxis = false;

                bool isDBCountReadFailed = false;
                int _DataCount = 100;

                #region Display 갯수 산출
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.값)
                    _DataCount = DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount.StaticValueType, DrawData.DataDisplayCount.StaticValue).ToInteger();
                else
                    _DataCount = 100;
                #endregion

                GarphicDrawingPannelLibrary.GraphDraw_DistributionChart.Draw_DistributeGraph(
                    PData,
                gr,
                DrawingRect,
                this.BlinkCnt,
                    UseStart, _DataCount,
                (double)DrawData.GraphInfoXaxis.RullerAxis_Rate, (double)DrawData.GraphInfoXaxis.RullerAxis_Margin, UseTopXaxis,
                (uint)DrawData.GraphInfoXaxis.RullerAxis_Count,
                new Pen(ExtensionDrawing.ToSolidColorBrush(DrawData.GraphInfoXaxis.RullerAxis_RullerColor), DrawData.GraphInfoXaxis.RullerAxis_Thickness), DrawData.GraphInfoXaxis.RullerAxis_Background, DrawData.GraphInfoXaxis.RullerAxis_UseRuller,
                (double)DrawData.GraphInfoYaxis.RullerAxis_Rate, (double)DrawData.GraphInfoYaxis.RullerAxis_Margin, UseRightYaxis,
                (uint)DrawData.GraphInfoYaxis.RullerAxis_Count,
                new Pen(ExtensionDrawing.ToSolidColorBrush(DrawData.GraphInfoYaxis.RullerAxis_RullerColor), DrawData.GraphInfoYaxis.RullerAxis_Thickness), DrawData.GraphInfoYaxis.RullerAxis_Background, DrawData.GraphInfoYaxis.RullerAxis_UseRuller,
                DrawData.GraphBackColor,
                this.UsePoint,
                this.ColorPoint,
                4,
                this.PointTypes,
                this.UseLine,
                this.ColorLine,
                this.YMINData,
                this.YMaxData,
                this.XMINData,
                this.XMaxData,
                this.TotalItem,
                this.UseWarning,
                this.ValueUp,
                this.ValueUpLineColor,
                this.ValueUpPointColor,
                this.ValueDown,
                this.ValueDownLineColor,
                this.ValueDownPointColor,
                isDBCountReadFailed);
            }
            else
            {
            }
            // Base drawing is done in both modes.
            base.OnRenderDrawing(gr, DrawingRect, isOnlyDrawing);
        }

        /// <summary>
        /// One generator shared by all calls, used for the sample points.
        /// </summary>
        private Random rnd = new Random();
        /// <summary>
        /// One entry per series; each holds a list of point lists. `EditModePreviewData` puts one
        /// list of 100 values in each.
        /// </summary>
        private List<List<List<double>>> TotalItem = new List<List<List<double>>>();
        /// <summary>
        /// Per-series Y maximum, default 100. Its `Count` is also the marker `EditModePreviewData`
        /// compares with `Infos.Count` to decide whether to rebuild.
        /// </summary>
        private List<double> YMaxData = new List<double>();
        private List<double> YMINData = new List<double>();
        private List<double> XMaxData = new List<double>();
        private List<double> XMINData = new List<double>();
        /// <summary>
        /// `UseLine` and `ColorLine` hold the line flag and the pen for each series; the pen is 1
        /// wide, dotted or solid.
        /// </summary>
        private List<bool> UseLine = new List<bool>();
        private List<Pen> ColorLine = new List<Pen>();
        private List<bool> UsePoint = new List<bool>();
        private List<DistributeGraphPointType> PointTypes = new List<DistributeGraphPointType>();
        private List<Brush> ColorPoint = new List<Brush>();
        /// <summary>
        /// Warning settings per series: the flag, upper and lower limits (defaults 100 and 0), and
        /// the pens and brushes for lines and points above or below them.
        /// </summary>
        private List<bool> UseWarning = new List<bool>();
        private List<double> ValueUp = new List<double>();
        private List<Pen> ValueUpLineColor = new List<Pen>();
        private List<Brush> ValueUpPointColor = new List<Brush>();
        private List<double> ValueDown = new List<double>();
        private List<Pen> ValueDownLineColor = new List<Pen>();
        private List<Brush> ValueDownPointColor = new List<Brush>();



        /// <summary>
        /// Keeps the parallel lists in step with `DrawData.Infos`. When the series count changed,
        /// every list is cleared and rebuilt, with new random sample points. When it did not, each
        /// entry is overwritten in place and the existing sample points in `TotalItem` stay as they
        /// were.
        /// </summary>
        private void EditModePreviewData()
        {
            // `YMaxData.Count` stands for the size of all the lists, so it only works if every
            // list is cleared and appended together.
            if (DrawData.Infos.Count != this.YMaxData.Count)
            {
                // All 17 lists are cleared, so the appends below start from index 0 and stay
                // aligned with `Infos`.
                this.XMaxData.Clear();
                this.XMINData.Clear();
                this.YMaxData.Clear();
                this.YMINData.Clear();
                this.UseLine.Clear();
                this.ColorLine.Clear();
                this.UsePoint.Clear();
                this.ColorPoint.Clear();
                this.PointTypes.Clear();
                this.UseWarning.Clear();
                this.ValueUp.Clear();
                this.ValueUpLineColor.Clear();
                this.ValueUpPointColor.Clear();
                this.ValueDown.Clear();
                this.ValueDownLineColor.Clear();
                this.ValueDownPointColor.Clear();
                this.TotalItem.Clear();

                // Appends one entry per list for each series, in `Infos` order.
                for (int i = 0; i < DrawData.Infos.Count; i++)
                {
                    GraphicLoggingDistributionInfo cal = DrawData.Infos[i];
                    // For each range value, a static setting is decoded from bytes and converted
                    // to an integer; any other value type uses the default. X defaults to 0..100
                    // and Y to 0..100.
                    if (cal.XMax.ValueType == NumberValueType.값)
                        this.XMaxData.Add(DisplayFunc.BytesToStringNumberData(cal.XMax.StaticValueType, cal.XMax.StaticValue).ToInteger());
                    else
                        this.XMaxData.Add(100);

                    if (cal.XMin.ValueType == NumberValueType.값)
                        this.XMINData.Add(DisplayFunc.BytesToStringNumberData(cal.XMin.StaticValueType, cal.XMin.StaticValue).ToInteger());
                    else
                        this.XMINData.Add(0);

                    if (cal.YMax.ValueType == NumberValueType.값)
                        this.YMaxData.Add(DisplayFunc.BytesToStringNumberData(cal.YMax.StaticValueType, cal.YMax.StaticValue).ToInteger());
                    else
                        this.YMaxData.Add(100);
                    if (cal.YMin.ValueType == NumberValueType.값)
                        this.YMINData.Add(DisplayFunc.BytesToStringNumberData(cal.YMin.StaticValueType, cal.YMin.StaticValue).ToInteger());
                    else
                        this.YMINData.Add(0);

                    // Reads the series property named `UseLIne`, spelled as it stands.
                    this.UseLine.Add(cal.UseLIne);
                    Pen _pen;
                    // A 1-wide pen in `LineColor` is added for the `Dot` type, with a dotted dash,
                    // and for the `Polyline` type, with a solid dash.
                    if (cal.LineType == DistributeGraphLineType.Dot)
                    {
                        _pen = new Pen(ExtensionDrawing.ToSolidColorBrush(cal.LineColor), 1);
                        _pen.DashStyle = DashStyles.Dot;
                        this.ColorLine.Add(_pen);
                    }
                    else if (cal.LineType == DistributeGraphLineType.Polyline)
                    {
                        _pen = new Pen(ExtensionDrawing.ToSolidColorBrush(cal.LineColor), 1);
                        _pen.DashStyle = DashStyles.Solid;
                        this.ColorLine.Add(_pen);
                    }

                    this.UsePoint.Add(cal.UsePoint);
                    this.ColorPoint.Add(ExtensionDrawing.ToSolidColorBrush(cal.PointColor));
                    this.PointTypes.Add(cal.PointType);

                    // The warning flag is stored separately from the limits, and the limits are
                    // kept even when the flag is off.
                    this.UseWarning.Add(cal.UseWarning);

                    // The upper warning limit defaults to 100 and the lower one to 0 when the
                    // value is not static.
                    if (cal.WarningUP.ValueType == NumberValueType.값)
                        this.ValueUp.Add(DisplayFunc.BytesToStringNumberData(cal.WarningUP.StaticValueType, cal.WarningUP.StaticValue).ToInteger());
                    else
                        this.ValueUp.Add(100);

                    if (cal.WarningDown.ValueType == NumberValueType.값)
                        this.ValueDown.Add(DisplayFunc.BytesToStringNumberData(cal.WarningDown.StaticValueType, cal.WarningDown.StaticValue).ToInteger());
                    else
                        this.ValueDown.Add(0);

                    // Warning pens are always 1 wide. The point colors are brushes made from the
                    // stored colors.
                    this.ValueUpLineColor.Add(new Pen(ExtensionDrawing.ToSolidColorBrush(cal.WarningUpLineColor), 1));
                    this.ValueDownLineColor.Add(new Pen(ExtensionDrawing.ToSolidColorBrush(cal.WarningDownLineColor), 1));
                    this.ValueUpPointColor.Add(ExtensionDrawing.ToSolidColorBrush(cal.WarningUpPointColor));
                    this.ValueDownPointColor.Add(ExtensionDrawing.ToSolidColorBrush(cal.WarningDownPointColor));

                    // Builds one list of 100 random integers for this series. `Random.Next(min,
                    // max)` excludes `max`, so Y from 0 to 100 gives values 0 to 99. Y from 10 to
                    // 10 gives all 10s. The casts drop any fraction.
                    List<List<double>> _totalitemdata = new List<List<double>>();
                    List<double> _ss = new List<double>();
                    for (int j = 0; j < 100; j++)
                        _ss.Add(rnd.Next((int)YMINData[i], (int)YMaxData[i]));
                    _totalitemdata.Add(_ss);
                    this.TotalItem.Add(_totalitemdata);
                }
            }
            else
            {
                // Same count: each index is overwritten with fresh settings, but `TotalItem` is
                // not touched, so changing the Y range here keeps the earlier sample points.
                for (int i = 0; i < DrawData.Infos.Count; i++)
                {
                    GraphicLoggingDistributionInfo cal = DrawData.Infos[i];

                    // Same decoding and the same defaults as the rebuild branch, written by index.
                    if (cal.XMax.ValueType == NumberValueType.값)
                        this.XMaxData[i] = DisplayFunc.BytesToStringNumberData(cal.XMax.StaticValueType, cal.XMax.StaticValue).ToInteger();
                    else
                        this.XMaxData[i] = 100;

                    if (cal.XMin.ValueType == NumberValueType.값)
                        this.XMINData[i] = DisplayFunc.BytesToStringNumberData(cal.XMin.StaticValueType, cal.XMin.StaticValue).ToInteger();
                    else
                        this.XMINData[i] = 0;

                    if (cal.YMax.ValueType == NumberValueType.값)
                        this.YMaxData[i] = DisplayFunc.BytesToStringNumberData(cal.YMax.StaticValueType, cal.YMax.StaticValue).ToInteger();
                    else
                        this.YMaxData[i] = 100;
                    if (cal.YMin.ValueType == NumberValueType.값)
                        this.YMINData[i] = DisplayFunc.BytesToStringNumberData(cal.YMin.StaticValueType, cal.YMin.StaticValue).ToInteger();
                    else
                        this.YMINData[i] = 0;

                    // Index assignment needs every list to already hold `Infos.Count` entries from
                    // an earlier rebuild.
                    this.UseLine[i] = cal.UseLIne;
                    Pen _pen;
                    if (cal.LineType == DistributeGraphLineType.Dot)
                    {
                        _pen = new Pen(ExtensionDrawing.ToSolidColorBrush(cal.LineColor), 1);
                        _pen.DashStyle = DashStyles.Dot;
                        this.ColorLine[i] = (_pen);
                    }
                    else if (cal.LineType == DistributeGraphLineType.Polyline)
                    {
                        _pen = new Pen(ExtensionDrawing.ToSolidColorBrush(cal.LineColor), 1);
                        _pen.DashStyle = DashStyles.Solid;
                        this.ColorLine[i] = (_pen);
                    }
                    // Point flag, brush and point type are replaced at the same index as the line
                    // settings.
                    this.UsePoint[i] = cal.UsePoint;
                    this.ColorPoint[i] = (ExtensionDrawing.ToSolidColorBrush(cal.PointColor));
                    this.PointTypes[i] = (cal.PointType);


                    this.UseWarning[i] = cal.UseWarning;

                    if (cal.WarningUP.ValueType == NumberValueType.값)
                        this.ValueUp[i] = DisplayFunc.BytesToStringNumberData(cal.WarningUP.StaticValueType, cal.WarningUP.StaticValue).ToInteger();
                    else
                        this.ValueUp[i] = 100;

                    if (cal.WarningDown.ValueType == NumberValueType.값)
                        this.ValueDown[i] = DisplayFunc.BytesToStringNumberData(cal.WarningDown.StaticValueType, cal.WarningDown.StaticValue).ToInteger();
                    else
                        this.ValueDown[i] = 0;

                    this.ValueUpLineColor[i] = new Pen(ExtensionDrawing.ToSolidColorBrush(cal.WarningUpLineColor), 1);
                    this.ValueDownLineColor[i] = new Pen(ExtensionDrawing.ToSolidColorBrush(cal.WarningDownLineColor), 1);
                    this.ValueUpPointColor[i] = ExtensionDrawing.ToSolidColorBrush(cal.WarningUpPointColor);
                    this.ValueDownPointColor[i] = ExtensionDrawing.ToSolidColorBrush(cal.WarningDownPointColor);
                }
            }
        }
    }





    /// <summary>
    /// Clock control for a `GraphicDigitalClock` object. It draws the current local time as text,
    /// formatted by `DateTimeDisplay`, over the layer background.
    /// </summary>
    public class GraphicDigitalClockEx : ShapeEx
    {
        ProjectData PData;
        public GraphicDigitalClock DrawData;

        /// <summary>
        /// Same binding order as the chart's `Load`: data first, then the address list built from
        /// it, then `RefreshItem`.
        /// </summary>
        public void Load(GraphicDigitalClock _DrawData, ProjectData _PData)
        {
            this.ObjectData = DrawData = _DrawData;
            PData = _PData;
            this.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }
        public override void RefreshAddress()
        {
            this.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }
        /// <summary>
        /// Copies key, group, angle, default shape values, shadow and blink from the graphic layer.
        /// A null `DrawData` skips to `base.RefreshItem`.
        /// </summary>
        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                this.Key = DrawData.GraphicLayer.ObjectKey;
                this.GroupKey = DrawData.GraphicLayer.GroupID;
                this.Angle = DrawData.GraphicLayer.Angle;

                #region 기존 Shape 값을 세팅해 준다
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                #endregion

                #region 그림자 효과 설정 및 깜빡임 기기 여부
                this.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0d);
                this.ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                #endregion

                this.InvalidateVisual();


                // An empty handler, so simulation refreshes leave the clock unchanged; the text
                // follows the time only when a render happens.
                this.SimulationRefreshAction = (e) =>
                {
                };
            }
            base.RefreshItem();
        }

        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, this.ShapeExRenderSize, false);
        }
        /// <summary>
        /// Uses the same rule for the drawing rectangle as the chart. The time is read from
        /// `DateTime.Now` during each render, so the text is only as current as the last render.
        /// </summary>
        public override void OnRenderDrawing(DrawingContext gr, System.Windows.Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            System.Windows.Rect DrawingRect = new System.Windows.Rect();
            if (!isOnlyDrawing)
                DrawingRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DrawingRect = ShapeExRenderSize;

            // Reads the first background, outline and character setting of the layer. `OUTLINE` is
            // stored on the control for `FillNoneModeSelected` below.
            FillSetting bg = DrawData.GraphicLayer.Background[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            CharSetting Char = DrawData.GraphicLayer.Char[0];

            if (bg != null)
                SETBACK(bg, gr, PData, DrawingRect, BlinkCnt);

            // Both branches draw the same text with the project's bitmap font info, so the
            // simulation mode does not change the clock's output.
            if (this.isSimulation == SimulationModes.NONE)
            {
                this.DrawingText(Char, gr, PData, DrawingRect, PROJECTDEFINE.BitmapFontInfo, DisplayFunc.DisplayDateTime(DateTime.Now, DrawData.DateTimeDisplay), false);
            }
            else
            {
                this.DrawingText(Char, gr, PData, DrawingRect, PROJECTDEFINE.BitmapFontInfo, DisplayFunc.DisplayDateTime(DateTime.Now, DrawData.DateTimeDisplay), false);
            }

            // Runs after the text is drawn, using the same background and outline that were read
            // above.
            FillNoneModeSelected(bg, OUTLINE);
            base.OnRenderDrawing(gr, DrawingRect, isOnlyDrawing);
        }

        /// <summary>
        /// Draws a clock from the given data into the caller's context without `Load`. It rebinds
        /// `DrawData` and `PData` and puts the shadow on `Parent`, then draws as `OnRenderDrawing`
        /// does.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicDigitalClock _DrawData, ProjectData _PData, System.Windows.Media.DrawingContext gr, System.Windows.Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            this.ObjectData = DrawData = _DrawData;
            PData = _PData;

            // As with the chart preview, the shadow goes on the parent canvas instead of this
            // control.
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0d);

            System.Windows.Rect DrawingRect = new System.Windows.Rect();
            if (!isOnlyDrawing)
                DrawingRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DrawingRect = ShapeExRenderSize;


            FillSetting bg = DrawData.GraphicLayer.Background[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            CharSetting Char = DrawData.GraphicLayer.Char[0];

            if (bg != null)
                SETBACK(bg, gr, PData, DrawingRect, BlinkCnt);

            // Same text in either mode, using the time at the moment of the call.
            if (this.isSimulation == SimulationModes.NONE)
            {
                this.DrawingText(Char, gr, PData, DrawingRect, PROJECTDEFINE.BitmapFontInfo, DisplayFunc.DisplayDateTime(DateTime.Now, DrawData.DateTimeDisplay), false);
            }
            else
            {
                this.DrawingText(Char, gr, PData, DrawingRect, PROJECTDEFINE.BitmapFontInfo, DisplayFunc.DisplayDateTime(DateTime.Now, DrawData.DateTimeDisplay), false);
            }

            FillNoneModeSelected(bg, OUTLINE);
            base.OnRenderDrawing(gr, DrawingRect, isOnlyDrawing);
        }
    }
}
