/*
 * Renders a distribution chart object for the drawing panel. Load, or the preview entry point,
 * binds the object's GraphicRealDistribution settings and project data. EditModePreviewData then
 * turns each series setting into parallel per-series lists of ranges, pens, brushes, warning
 * limits and a random sample series. The render paths paint the first background layer and pass
 * those lists, with axis options read from the settings, to
 * GraphDraw_DistributionChart.Draw_DistributeGraph. The lists are shared state indexed by series
 * position; they are rebuilt when the series count changes and are otherwise overwritten in place.
 * DrawData must be bound before any render, because the drawing paths read it without a null
 * check.
 */
using sydetro;
using System;
using System.Collections.Generic;
using System.Linq;
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System.Windows.Media;
using System.Windows;

namespace ClientSolution
{
    /// <summary>
    /// Keeps the bound settings and the derived per-series lists between calls, so a render only
    /// reads lists that the last refresh prepared.
    /// </summary>
    public class GraphicRealDistributionEx : ShapeEx
    {
        /// <summary>
        /// Project data used for address lookup, background drawing and the chart call. Set by Load
        /// or OnRenderDrawingPreview.
        /// </summary>
        ProjectData PData;
        /// <summary>
        /// Chart settings, always assigned together with the inherited ObjectData by both entry
        /// points.
        /// </summary>
        public GraphicRealDistribution DrawData;
        /// <summary>
        /// One entry per series, each holding a single list of 100 random Y values that
        /// EditModePreviewData generates as sample data.
        /// </summary>
        List<List<List<double>>> TotalItem = new List<List<List<double>>>();

        /// <summary>
        /// Per-series axis limits, where index i matches DrawData.Infos[i]. A limit that is not
        /// static becomes 0 for minimums and 100 for maximums. YMaxData.Count also acts as the
        /// stored series count that decides whether the lists are rebuilt.
        /// </summary>
        List<double> YMaxData = new List<double>();
        List<double> YMINData = new List<double>();
        List<double> XMaxData = new List<double>();
        List<double> XMINData = new List<double>();

        /// <summary>
        /// Line on/off flag and pen per series. ColorLine receives a pen only for the Dot and
        /// Straight line types.
        /// </summary>
        List<bool> UseLine = new List<bool>();
        List<System.Windows.Media.Pen> ColorLine = new List<System.Windows.Media.Pen>();
        List<bool> UsePoint = new List<bool>();
        List<DistributeGraphPointType> PointTypes = new List<DistributeGraphPointType>();

        /// <summary>
        /// Point brushes and the warning settings per series: upper and lower limits, which default
        /// to 100 and 0 when not static, with their line pens and point brushes.
        /// </summary>
        List<Brush> ColorPoint = new List<Brush>();
        List<bool> UseWarning = new List<bool>();
        List<double> ValueUp = new List<double>();
        List<System.Windows.Media.Pen> ValueUpLineColor = new List<Pen>();
        List<Brush> ValueUpPointColor = new List<Brush>();
        List<double> ValueDown = new List<double>();
        List<System.Windows.Media.Pen> ValueDownLineColor = new List<Pen>();
        List<Brush> ValueDownPointColor = new List<Brush>();

        /// <summary>
        /// Binds the settings and project data, resolves the object's address list, then lets
        /// RefreshItem copy the layer properties and build the series lists. Must run before the
        /// control renders, since OnRenderDrawing dereferences DrawData.
        /// </summary>
        public void Load(GraphicRealDistribution _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;

            PData = _PData;

            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            this.RefreshItem();
        }
        /// <summary>
        /// Recomputes AddressList from the current settings before delegating to the base refresh.
        /// </summary>
        public override void RefreshAddress()
        {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            base.RefreshAddress();
        }
        /// <summary>
        /// Copies key, group, angle, shadow effect and blink flag from the graphic layer, queues a
        /// redraw and refreshes the series lists. With no settings bound, it only calls the base.
        /// </summary>
        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;

                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                this.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);
                this.ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;


                // InvalidateVisual only schedules a render pass, so EditModePreviewData running
                // after it still updates the lists before the next paint.
                this.InvalidateVisual();

                EditModePreviewData();

                SimulationRefreshAction = e => { };
            }
            base.RefreshItem();
        }
        /// <summary>
        /// A single generator is reused, so successive rebuilds draw from one sequence.
        /// </summary>
        Random rnd = new Random();
        /// <summary>
        /// WPF render callback; it draws at the control's own render size through OnRenderDrawing.
        /// </summary>
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, this.ShapeExRenderSize);
        }
        /// <summary>
        /// With isOnlyDrawing false, only the width and height of ShapeExRenderSize are used and
        /// drawing starts at 0,0; with true, the rectangle is used as given. Example: a rect at
        /// (50,20) sized 200x100 becomes (0,0) 200x100 unless isOnlyDrawing is true.
        /// </summary>
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect DrawRect = new System.Windows.Rect();
            if (!isOnlyDrawing)
                DrawRect = new System.Windows.Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DrawRect = ShapeExRenderSize;

            // Only the first background entry is painted, and only when it is not null. An empty
            // list skips the background.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                var temp = DrawData.GraphicLayer.Background[0];
                if (temp != null)
                    SETBACK(temp, gr, PData, DrawRect, BlinkCnt);
            }
            IsFillIsNotSelected();

            // Both branches compute the same arguments and make the same call, so any
            // mode-specific change has to be made in each.
            if (isSimulation == SimulationModes.Normal)
            {
                // StartOption is true only for the LeftBottom start location. AxisTop and AxisLeft
                // are true only for the Center axis positions; every other enum value maps to
                // false.
                bool StartOption = false;
                if (DrawData.DataStartLocation == TrendStartLocation.LeftBottom)
                    StartOption = true;
                else
                    StartOption = false;

                bool AxisTop = false;
                if (DrawData.AxisTop == TrendXaxisDirect.Center)
                    AxisTop = true;
                else
                    AxisTop = false;
                bool AxisLeft = false;
                if (DrawData.AxisLeft == TrendYaxisDirect.Center)
                    AxisLeft = true;
                else
                    AxisLeft = false;

                // MaxX is the static DataDisplayCount converted to an integer, or 100 when the
                // count is bound to an address.
                bool isLHALO = false;
                int MaxX = 100;
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Static)
                    MaxX = DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount.StaticValueType, DrawData.DataDisplayCount.StaticValue).ToInteger();
                else//address
                    MaxX = 100;

                // The per-series lists are handed over as references, so they must keep the length
                // and order of DrawData.Infos. The two axis pens are created anew on each render
                // from the ruler color and thickness.
                GraphDraw_DistributionChart.Draw_DistributeGraph(PData, gr, DrawRect, BlinkCnt, StartOption, MaxX, DrawData.GraphInfoXaxis.RullerAxis_Rate, DrawData.GraphInfoXaxis.RullerAxis_Margin, AxisTop, DrawData.GraphInfoXaxis.RullerAxis_Count, new Pen(DrawData.GraphInfoXaxis.RullerAxis_RullerColor.ToSolidColorBrush(), DrawData.GraphInfoXaxis.RullerAxis_Thickness), DrawData.GraphInfoXaxis.RullerAxis_Background, DrawData.GraphInfoXaxis.RullerAxis_UseRuller, DrawData.GraphInfoYaxis.RullerAxis_Rate, DrawData.GraphInfoYaxis.RullerAxis_Margin, AxisLeft, DrawData.GraphInfoYaxis.RullerAxis_Count, new Pen(DrawData.GraphInfoYaxis.RullerAxis_RullerColor.ToSolidColorBrush(), DrawData.GraphInfoYaxis.RullerAxis_Thickness), DrawData.GraphInfoYaxis.RullerAxis_Background, DrawData.GraphInfoYaxis.RullerAxis_UseRuller, DrawData.GraphBackColor, UsePoint, ColorPoint, 4, PointTypes, UseLine, ColorLine, YMINData, YMaxData, XMINData, XMaxData, TotalItem, UseWarning, ValueUp, ValueUpLineColor, ValueUpPointColor, ValueDown, ValueDownLineColor, ValueDownPointColor, isLHALO);
            }
            else
            {
                // Same argument preparation as the Normal branch above.
                bool StartOption = false;
                if (DrawData.DataStartLocation == TrendStartLocation.LeftBottom)
                    StartOption = true;
                else
                    StartOption = false;

                bool AxisTop = false;
                if (DrawData.AxisTop == TrendXaxisDirect.Center)
                    AxisTop = true;
                else
                    AxisTop = false;
                bool AxisLeft = false;
                if (DrawData.AxisLeft == TrendYaxisDirect.Center)
                    AxisLeft = true;
                else
                    AxisLeft = false;

                bool isLHALO = false;
                int MaxX = 100;
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Static)
                    MaxX = DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount.StaticValueType, DrawData.DataDisplayCount.StaticValue).ToInteger();
                else//address
                    MaxX = 100;

                GraphDraw_DistributionChart.Draw_DistributeGraph(PData, gr, DrawRect, BlinkCnt, StartOption, MaxX, DrawData.GraphInfoXaxis.RullerAxis_Rate, DrawData.GraphInfoXaxis.RullerAxis_Margin, AxisTop, DrawData.GraphInfoXaxis.RullerAxis_Count, new Pen(DrawData.GraphInfoXaxis.RullerAxis_RullerColor.ToSolidColorBrush(), DrawData.GraphInfoXaxis.RullerAxis_Thickness), DrawData.GraphInfoXaxis.RullerAxis_Background, DrawData.GraphInfoXaxis.RullerAxis_UseRuller, DrawData.GraphInfoYaxis.RullerAxis_Rate, DrawData.GraphInfoYaxis.RullerAxis_Margin, AxisLeft, DrawData.GraphInfoYaxis.RullerAxis_Count, new Pen(DrawData.GraphInfoYaxis.RullerAxis_RullerColor.ToSolidColorBrush(), DrawData.GraphInfoYaxis.RullerAxis_Thickness), DrawData.GraphInfoYaxis.RullerAxis_Background, DrawData.GraphInfoYaxis.RullerAxis_UseRuller, DrawData.GraphBackColor, UsePoint, ColorPoint, 4, PointTypes, UseLine, ColorLine, YMINData, YMaxData, XMINData, XMaxData, TotalItem, UseWarning, ValueUp, ValueUpLineColor, ValueUpPointColor, ValueDown, ValueDownLineColor, ValueDownPointColor, isLHALO);
            }
            // The base drawing runs after the chart, on the same rectangle.
            base.OnRenderDrawing(gr, DrawRect, isOnlyDrawing);
        }
        /// <summary>
        /// Preview entry point. It binds the given settings as Load does but does not resolve
        /// addresses, and it puts the shadow effect on the parent canvas instead of on this control
        /// before drawing into gr.
        /// </summary>
        public void OnRenderDrawingPreview(System.Windows.Controls.Canvas Parent, GraphicRealDistribution _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;

            PData = _PData;
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);
            // Runs before drawing so the lists match the newly bound settings. A changed series
            // count rebuilds them, including new random samples.
            EditModePreviewData();
            Rect DrawRect = new System.Windows.Rect();
            if (!isOnlyDrawing)
                DrawRect = new System.Windows.Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DrawRect = ShapeExRenderSize;

            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                var temp = DrawData.GraphicLayer.Background[0];
                if (temp != null)
                    SETBACK(temp, gr, PData, DrawRect, BlinkCnt);
            }
            IsFillIsNotSelected();

            if (isSimulation == SimulationModes.Normal)
            {
                bool StartOption = false;
                if (DrawData.DataStartLocation == TrendStartLocation.LeftBottom)
                    StartOption = true;
                else
                    StartOption = false;

                bool AxisTop = false;
                if (DrawData.AxisTop == TrendXaxisDirect.Center)
                    AxisTop = true;
                else
                    AxisTop = false;
                bool AxisLeft = false;
                if (DrawData.AxisLeft == TrendYaxisDirect.Center)
                    AxisLeft = true;
                else
                    AxisLeft = false;

                bool isLHALO = false;
                int MaxX = 100;
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Static)
                    MaxX = DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount.StaticValueType, DrawData.DataDisplayCount.StaticValue).ToInteger();
                else//address
                    MaxX = 100;

                GraphDraw_DistributionChart.Draw_DistributeGraph(PData, gr, DrawRect, BlinkCnt, StartOption, MaxX, DrawData.GraphInfoXaxis.RullerAxis_Rate, DrawData.GraphInfoXaxis.RullerAxis_Margin, AxisTop, DrawData.GraphInfoXaxis.RullerAxis_Count, new Pen(DrawData.GraphInfoXaxis.RullerAxis_RullerColor.ToSolidColorBrush(), DrawData.GraphInfoXaxis.RullerAxis_Thickness), DrawData.GraphInfoXaxis.RullerAxis_Background, DrawData.GraphInfoXaxis.RullerAxis_UseRuller, DrawData.GraphInfoYaxis.RullerAxis_Rate, DrawData.GraphInfoYaxis.RullerAxis_Margin, AxisLeft, DrawData.GraphInfoYaxis.RullerAxis_Count, new Pen(DrawData.GraphInfoYaxis.RullerAxis_RullerColor.ToSolidColorBrush(), DrawData.GraphInfoYaxis.RullerAxis_Thickness), DrawData.GraphInfoYaxis.RullerAxis_Background, DrawData.GraphInfoYaxis.RullerAxis_UseRuller, DrawData.GraphBackColor, UsePoint, ColorPoint, 4, PointTypes, UseLine, ColorLine, YMINData, YMaxData, XMINData, XMaxData, TotalItem, UseWarning, ValueUp, ValueUpLineColor, ValueUpPointColor, ValueDown, ValueDownLineColor, ValueDownPointColor, isLHALO);
            }
            else
            {



            }
            base.OnRenderDrawing(gr, DrawRect, isOnlyDrawing);
        }


        /// <summary>
        /// Converts each entry of DrawData.Infos into the parallel per-series lists read by the
        /// chart routine. When the entry count differs from YMaxData.Count, every list is cleared
        /// and refilled, including fresh sample data. Otherwise each element at index i is
        /// overwritten with the current settings, and TotalItem is left as it was.
        /// </summary>
        private void EditModePreviewData()
        {
            // Example: going from 2 to 3 series rebuilds all lists, while changing a color in one
            // of 3 series keeps the count at 3 and takes the in-place branch.
            if (DrawData.Infos.Count != YMaxData.Count)
            {
                XMaxData.Clear();
                XMINData.Clear();
                YMaxData.Clear();
                YMINData.Clear();

                UseLine.Clear();
                ColorLine.Clear();
                UsePoint.Clear();
                ColorPoint.Clear();
                PointTypes.Clear();
                UseWarning.Clear();
                ValueUp.Clear();
                ValueUpLineColor.Clear();
                ValueUpPointColor.Clear();
                ValueDown.Clear();
                ValueDownLineColor.Clear();
                ValueDownPointColor.Clear();
                TotalItem.Clear();


                for (int i = 0; i < DrawData.Infos.Count; i++)
                {
                    GraphicRealDistributionInfo temp = DrawData.Infos[i];

                    // Static limits are converted from their stored bytes to an integer.
                    // Address-bound limits fall back to 0 and 100 on both axes.
                    if (temp.XMax.ValueType == NumberValueType.Static)
                        XMaxData.Add(DisplayFunc.BytesToStringNumberData(temp.XMax.StaticValueType, temp.XMax.StaticValue).ToInteger());
                    else
                        XMaxData.Add(100);
                    if (temp.XMin.ValueType == NumberValueType.Static)
                        XMINData.Add(DisplayFunc.BytesToStringNumberData(temp.XMin.StaticValueType, temp.XMin.StaticValue).ToInteger());
                    else
                        XMINData.Add(0);
                    if (temp.YMax.ValueType == NumberValueType.Static)
                        YMaxData.Add(DisplayFunc.BytesToStringNumberData(temp.YMax.StaticValueType, temp.YMax.StaticValue).ToInteger());
                    else
                        YMaxData.Add(100);
                    if (temp.YMin.ValueType == NumberValueType.Static)
                        YMINData.Add(DisplayFunc.BytesToStringNumberData(temp.YMin.StaticValueType, temp.YMin.StaticValue).ToInteger());
                    else
                        YMINData.Add(0);
                    UseLine.Add(temp.UseLIne);
                    Pen LinePen;
                    // Only Dot and Straight add a pen, 1 unit wide with the matching dash style.
                    // For any other line type nothing is added here.
                    if (temp.LineType == DistributeGraphLineType.Dot)
                    {
                        LinePen = new Pen(temp.LineColor.ToSolidColorBrush(), 1);
                        LinePen.DashStyle = DashStyles.Dot;
                        ColorLine.Add(LinePen);
                    }
                    else if (temp.LineType == DistributeGraphLineType.Straight)
                    {
                        LinePen = new Pen(temp.LineColor.ToSolidColorBrush(), 1);
                        LinePen.DashStyle = DashStyles.Solid;
                        ColorLine.Add(LinePen);
                    }
                    UsePoint.Add(temp.UsePoint);
                    ColorPoint.Add(temp.PointColor.ToSolidColorBrush());
                    PointTypes.Add(temp.PointType);
                    UseWarning.Add(temp.UseWarning);
                    // Warning limits follow the same rule: static values are converted, and
                    // address-bound ones become 100 for the upper limit and 0 for the lower.
                    if (temp.WarningUP.ValueType == NumberValueType.Static)
                        ValueUp.Add(DisplayFunc.BytesToStringNumberData(temp.WarningUP.StaticValueType, temp.WarningUP.StaticValue).ToInteger());
                    else
                        ValueUp.Add(100);
                    if (temp.WarningDown.ValueType == NumberValueType.Static)
                        ValueDown.Add(DisplayFunc.BytesToStringNumberData(temp.WarningDown.StaticValueType, temp.WarningDown.StaticValue).ToInteger());
                    else
                        ValueDown.Add(0);
                    // Warning pens are always 1 unit wide, whatever the series line style.
                    ValueUpLineColor.Add(new Pen(temp.WarningUpLineColor.ToSolidColorBrush(), 1));
                    ValueDownLineColor.Add(new Pen(temp.WarningDownLineColor.ToSolidColorBrush(), 1));
                    ValueUpPointColor.Add(temp.WarningUpPointColor.ToSolidColorBrush());
                    ValueDownPointColor.Add(temp.WarningDownPointColor.ToSolidColorBrush());

                    // Random.Next excludes its upper bound, so with YMin 0 and YMax 100 the 100
                    // values lie in 0..99. Equal limits yield the constant YMin, and YMin above
                    // YMax throws ArgumentOutOfRangeException. The int casts lose nothing, because
                    // the limits come from integer conversions or the 0/100 defaults.
                    List<List<double>> temp1 = new List<List<double>>();
                    List<double> temp2 = new List<double>();
                    for (int j = 0; j < 100; j++)
                        temp2.Add(rnd.Next((int)YMINData[i], (int)YMaxData[i]));
                    // Each series gets an outer list holding one sample list, matching the nested
                    // shape of TotalItem.
                    temp1.Add(temp2);
                    TotalItem.Add(temp1);
                }
            }
            else
            {
                // This branch relies on every list still having one entry per series from the last
                // rebuild. TotalItem is not touched, so the samples keep the Y range they were
                // generated with.
                for (int i = 0; i < DrawData.Infos.Count; i++)
                {
                    GraphicRealDistributionInfo temp = DrawData.Infos[i];

                    if (temp.XMax.ValueType == NumberValueType.Static)
                        XMaxData[i]=DisplayFunc.BytesToStringNumberData(temp.XMax.StaticValueType, temp.XMax.StaticValue).ToInteger();
                    else
                        XMaxData[i]=100;
                    if (temp.XMin.ValueType == NumberValueType.Static)
                        XMINData[i]=DisplayFunc.BytesToStringNumberData(temp.XMin.StaticValueType, temp.XMin.StaticValue).ToInteger();
                    else
                        XMINData[i]=0;
                    if (temp.YMax.ValueType == NumberValueType.Static)
                        YMaxData[i]=DisplayFunc.BytesToStringNumberData(temp.YMax.StaticValueType, temp.YMax.StaticValue).ToInteger();
                    else
                        YMaxData[i]=100;
                    if (temp.YMin.ValueType == NumberValueType.Static)
                        YMINData[i]=DisplayFunc.BytesToStringNumberData(temp.YMin.StaticValueType, temp.YMin.StaticValue).ToInteger();
                    else
                        YMINData[i]=0;
                    UseLine[i]=temp.UseLIne;
                    Pen LinePen;
                    // For a line type other than Dot or Straight, the pen from the previous
                    // refresh stays at this index.
                    if (temp.LineType == DistributeGraphLineType.Dot)
                    {
                        LinePen = new Pen(temp.LineColor.ToSolidColorBrush(), 1);
                        LinePen.DashStyle = DashStyles.Dot;
                        ColorLine[i]=LinePen;
                    }
                    else if (temp.LineType == DistributeGraphLineType.Straight)
                    {
                        LinePen = new Pen(temp.LineColor.ToSolidColorBrush(), 1);
                        LinePen.DashStyle = DashStyles.Solid;
                        ColorLine[i]=LinePen;
                    }
                    UsePoint[i]=temp.UsePoint;
                    ColorPoint[i]=temp.PointColor.ToSolidColorBrush();
                    PointTypes[i]=temp.PointType;
                    UseWarning[i]=temp.UseWarning;
                    if (temp.WarningUP.ValueType == NumberValueType.Static)
                        ValueUp[i]=DisplayFunc.BytesToStringNumberData(temp.WarningUP.StaticValueType, temp.WarningUP.StaticValue).ToInteger();
                    else
                        ValueUp[i]=100;
                    if (temp.WarningDown.ValueType == NumberValueType.Static)
                        ValueDown[i]=DisplayFunc.BytesToStringNumberData(temp.WarningDown.StaticValueType, temp.WarningDown.StaticValue).ToInteger();
                    else
                        ValueDown[i]=0;
                    // New pens and brushes are created on each refresh instead of editing the old
                    // ones, so objects handed to earlier draws are not changed.
                    ValueUpLineColor[i]=new Pen(temp.WarningUpLineColor.ToSolidColorBrush(), 1);
                    ValueDownLineColor[i]=new Pen(temp.WarningDownLineColor.ToSolidColorBrush(), 1);
                    ValueUpPointColor[i]=temp.WarningUpPointColor.ToSolidColorBrush();
                    ValueDownPointColor[i]=temp.WarningDownPointColor.ToSolidColorBrush();
                }
            }
        }
    }
}
