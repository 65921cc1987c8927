/*
 * Renders three designer graphic objects on top of ShapeEx: a pie gauge, a circular needle panel
 * and a real-time trend graph. Each class follows the same path. Load stores the object data and
 * project, builds the address list and calls RefreshItem. RefreshItem copies key, group, angle,
 * shadow and blink settings from the GraphicLayer and invalidates the visual, so WPF later calls
 * OnRender, which forwards to OnRenderDrawing. That method paints the first background fill, then
 * the object body through the shared drawing library, then the base drawing. DrawData and PData
 * are read without null checks while drawing, so Load or the preview method must set them first.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using System.Windows.Media;
using System.Drawing.Text;
using System.Collections.Generic;
using System.Linq;
using sydetro;
using ClientSolution;
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using MahApps.Metro.Controls;
using System.ComponentModel.Design;
using LibrarySolution;
using System.Windows.Media.Effects;
using System.Windows.Controls.Primitives;
using sydetro.Base;

namespace ClientSolution
{
    /// <summary>
    /// 그래픽 오브젝트 구동에 필요한 최종 기능을 담당하는 클래스입니다.
    /// </summary>
    public class GraphicPieEx : ShapeEx
    {
        /// <summary>
        /// Project data handed to Load or the preview method; it is passed to address lookup,
        /// background filling, the project path lookup and the drawing library.
        /// </summary>
        private LibrarySolution.ProjectData PData;
        /// <summary>
        /// Pie settings read on every render; Load also stores the same instance in ObjectData so
        /// the base class works with identical data.
        /// </summary>
        public LibrarySolution.GraphicPie DrawData;

        /// <summary>
        /// Order matters: DrawData and PData must be set before GetObjectAddressList reads them,
        /// and RefreshItem runs last so the shape's properties come from the new data.
        /// </summary>
        public void Load(LibrarySolution.GraphicPie _DrawData, LibrarySolution.ProjectData _PData)
        {
            this.ObjectData = DrawData = _DrawData;
            PData = _PData;
            this.AddressList = LibrarySolution.ObjectFunc.GetObjectAddressList(PData, DrawData);
            this.RefreshItem();
        }

        /// <summary>
        /// Rebuilds the address list from the current PData and DrawData before the base class
        /// handles it, so it relies on Load having run.
        /// </summary>
        public override void RefreshAddress()
        {
            this.AddressList = LibrarySolution.ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }

        /// <summary>
        /// Copies identity and appearance from GraphicLayer onto the shape and schedules a redraw;
        /// when DrawData is null nothing is copied, but the base refresh still runs.
        /// </summary>
        public override void RefreshItem()
        {
            if(DrawData != null)
            {
                this.Key = DrawData.GraphicLayer.ObjectKey;
                this.GroupKey = DrawData.GraphicLayer.GroupID;
                this.Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                this.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                this.ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                // InvalidateVisual only queues a new OnRender pass; the drawing itself happens
                // later in the WPF render cycle.
                this.InvalidateVisual();
                // The simulation refresh action is replaced with one that does nothing, so a
                // simulation tick changes no state here; the fixed simulation value is set in
                // OnRenderDrawing instead.
                this.SimulationRefreshAction = (ShapeEx e) =>
                {

                };
            }
            base.RefreshItem();
        }

        /// <summary>
        /// WPF entry point: it always passes isOnlyDrawing false, so the shape paints from its own
        /// local origin.
        /// </summary>
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, this.ShapeExRenderSize, false);
        }

        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            // Normal rendering keeps only the size and draws at (0,0); with isOnlyDrawing true the
            // rectangle is used as given, position included. Example: a rect at (30,40) sized
            // 100x80 becomes (0,0,100,80) in the first case and stays (30,40,100,80) in the
            // second.
            Rect Rectsize = new Rect();

            if (isOnlyDrawing == false)
                Rectsize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                Rectsize = ShapeExRenderSize;

            // Only the first background and the first outline entry are used, and both lists are
            // indexed without a count check, so each must hold at least one entry.
            FillSetting background = DrawData.GraphicLayer.Background[0];
            this.OUTLINE = DrawData.GraphicLayer.OutLine[0];
            
            if (background != null)
                this.SETBACK(background, gr, PData, Rectsize, BlinkCnt);

            IsFillIsNotSelected(false);

            Rect drawrect = new Rect();
            // With an outline of nonzero thickness, the pie origin moves in by half the line
            // thickness. Example: Rectsize (0,0,100,80) with thickness 4 gives halfthickness 2 and
            // drawrect (2,2) sized 98x78, because half the thickness is also taken off the width
            // and the height. Zero thickness or no outline keeps the full rectangle.
            if (DrawData.GraphicLayer.OutLine[0].LineUse)
            {
                if (DrawData.GraphicLayer.OutLine[0].LineThickness != 0)
                {
                    double halfthickness = (DrawData.GraphicLayer.OutLine[0].LineThickness / 2);
                    drawrect = new Rect(new Point(Rectsize.X + halfthickness, Rectsize.Y + halfthickness), new Size(Rectsize.Width - halfthickness, Rectsize.Height - halfthickness));
                }
                else
                {
                    drawrect = Rectsize;
                }
            }
            else
            {
                drawrect = Rectsize;
            }
            // Outside simulation the pie uses DrawPie's defaults of Min 0, Max 100 and Value 50;
            // in simulation the same three numbers are passed explicitly.
            if (this.isSimulation == SimulationModes.Off)
            {
                DrawPie(PData,gr,drawrect);
            }
            else
            {
                double Min = 0, Max = 100, Value = 50;

                DrawPie(PData, gr, drawrect, Min, Max, Value);
            }
            // The base drawing runs last, so it paints on top of the pie, and it receives Rectsize
            // rather than the inset drawrect.
            base.OnRenderDrawing(gr, Rectsize, isOnlyDrawing);
        }

        /// <summary>
        /// Preview path for a pie given directly instead of through Load. It replaces DrawData,
        /// ObjectData and PData, builds no address list, calls no RefreshItem and puts the shadow
        /// effect on the Parent canvas rather than on this shape.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, LibrarySolution.GraphicPie _DrawData, LibrarySolution.ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            this.ObjectData = DrawData = _DrawData;
            PData = _PData;
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);

            Rect Rectsize = new Rect();

            if (isOnlyDrawing == false)
                Rectsize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                Rectsize = ShapeExRenderSize;

            FillSetting background = DrawData.GraphicLayer.Background[0];
            this.OUTLINE = DrawData.GraphicLayer.OutLine[0];
            
            if (background != null)
                this.SETBACK(background, gr, PData, Rectsize, BlinkCnt);

            IsFillIsNotSelected(false);

            Rect drawrect = new Rect();
            // Both branches take Rectsize, so the preview never applies the half-thickness inset
            // that OnRenderDrawing applies.
            if (DrawData.GraphicLayer.OutLine[0].LineUse)
            {
                drawrect = Rectsize;
            }
            else
            {
                drawrect = Rectsize;
            }
            if (this.isSimulation == SimulationModes.Off)
            {
                DrawPie(PData, gr, drawrect);
            }
            else
            {
                double Min = 0, Max = 100, Value = 50;

                DrawPie(PData, gr, drawrect, Min, Max, Value);
            }
            base.OnRenderDrawing(gr, Rectsize, isOnlyDrawing);
        }

        /// <summary>
        /// Builds the outline pen and the direction flag from DrawData and hands everything to
        /// DrawEllipsePiePanel with the pie flag true, both fill colors, a triangle needle shape
        /// and no needle info.
        /// </summary>
        private void DrawPie(LibrarySolution.ProjectData Pdata, DrawingContext gr, Rect drawrect, double Min = 0, double Max = 100, double Value = 50)
        {
            var SELECTPATH = ProjectDataFuncEx.GetProjectPath(PData);

            // Without UsePieOutLine the pen is a default Pen with no brush assigned; with it, the
            // pen is 1 unit wide in PieOutLineColor.
            Pen OutLine = new Pen();
            if (DrawData.UsePieOutLine)
                OutLine = new Pen(DrawData.PieOutLineColor.ToSolidColorBrush(0), 1);

            // The flag is inverted again when passed as !reverse, so Default reaches the call as
            // false and Reverse as true; any other enum value leaves reverse false and passes
            // true.
            bool reverse = false;
            switch(DrawData.ValueStartLocationDirect)
            {
                case LibrarySolution.GraphStartLocation.Default:
                    reverse = true;
                    break;
                case LibrarySolution.GraphStartLocation.Reverse:
                    reverse = false;
                    break;

            }

            // Ruler counts are cast to uint for the call, the scale arguments are the literals 0,
            // 100 and 75, and BlinkCnt and RullerAxis_Blink are forwarded so the library can draw
            // blinking parts.
            PiePanelModules.DrawEllipsePiePanel(PData, gr, drawrect, true,
                                                    (uint)DrawData.Ruller_LargeCount, (uint)DrawData.Ruller_SmallCount, DrawData.Ruller_Length,DrawData.SmallRuller_Length,
                                                    new Pen((DrawData.Ruller_Color.ToSolidColorBrush(0)), DrawData.Ruller_Thickness), 0, 100,75,
                                                    LibrarySolution.NiddleShape.Triangle, BlinkCnt,
                                                     DrawData.FillColor, DrawData.ReMainFillColor, DrawData.RullerAxis_Blink, OutLine,!reverse,DrawData.UseMiddleRuller,
                                                    DrawData.PieShape,DrawData.PieStartLocation, null);
        }
    }


    /// <summary>
    /// 그래픽 오브젝트 구동에 필요한 최종 기능을 담당하는 클래스입니다.
    /// </summary>
    public class GraphicPanelCircleEx : ShapeEx
    {
        /// <summary>
        /// Project data set by Load or the preview method and passed to every background and
        /// drawing call.
        /// </summary>
        private LibrarySolution.ProjectData PData;
        /// <summary>
        /// Panel settings read on every render, including the needle, pin, outline and ruler
        /// styles.
        /// </summary>
        public LibrarySolution.GraphicPanelCircle DrawData;

        /// <summary>
        /// Same order as the other Load methods: store the data and project, derive the address
        /// list from them, then refresh the visual properties.
        /// </summary>
        public void Load(LibrarySolution.GraphicPanelCircle _DrawData, LibrarySolution.ProjectData _PData)
        {
            this.ObjectData = DrawData = _DrawData;
            PData = _PData;
            this.AddressList = LibrarySolution.ObjectFunc.GetObjectAddressList(PData, DrawData);
            this.RefreshItem();
        }

        /// <summary>
        /// Rebuilds the address list from the current PData and DrawData before the base class
        /// handles it, so Load must have set both.
        /// </summary>
        public override void RefreshAddress()
        {
            this.AddressList = LibrarySolution.ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }

        /// <summary>
        /// Copies key, group, angle, shadow and blink from GraphicLayer and queues a redraw; with
        /// null DrawData only the base refresh runs.
        /// </summary>
        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                this.Key = DrawData.GraphicLayer.ObjectKey;
                this.GroupKey = DrawData.GraphicLayer.GroupID;
                this.Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                this.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                this.ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                this.InvalidateVisual();
                // Simulation ticks trigger an empty action here, so the needle position comes only
                // from the fixed values chosen in OnRenderDrawing.
                this.SimulationRefreshAction = (ShapeEx e) =>
                {

                };
            }
            base.RefreshItem();
        }

        /// <summary>
        /// WPF entry point, always drawing from the local origin with isOnlyDrawing false.
        /// </summary>
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, this.ShapeExRenderSize, false);
        }

        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            // Normal rendering keeps the size and resets the position to (0,0); with isOnlyDrawing
            // true the rectangle is used exactly as given.
            Rect Rectsize = new Rect();

            if (isOnlyDrawing == false)
                Rectsize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                Rectsize = ShapeExRenderSize;

            // The first background and first outline entries are indexed without a count check, so
            // both lists must be non-empty.
            FillSetting background = DrawData.GraphicLayer.Background[0];
            this.OUTLINE = DrawData.GraphicLayer.OutLine[0];




            if (background != null)
                this.SETBACK(background, gr, PData, Rectsize, BlinkCnt);

            IsFillIsNotSelected(false);

            // Outside simulation the Value argument is 0, in simulation it is 50 on a 0 to 100
            // range; unlike the pie, no outline inset is applied and Rectsize is drawn directly.
            if (this.isSimulation == SimulationModes.Off)
            {
                DrawPannel(PData, ProjectDataFuncEx.GetProjectPath(PData), gr, Rectsize, Min: 0, Max: 100, Value: 0);
            }
            else
            {
                double Min = 0, Max = 100, Value = 50;

                DrawPannel(PData, ProjectDataFuncEx.GetProjectPath(PData), gr, Rectsize, Min, Max, Value);
            }



            base.OnRenderDrawing(gr, Rectsize, isOnlyDrawing);
        }

        /// <summary>
        /// Preview path that takes the panel data directly, replaces DrawData, ObjectData and
        /// PData, builds no address list and applies the shadow to the Parent canvas.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, LibrarySolution.GraphicPanelCircle _DrawData, LibrarySolution.ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            this.ObjectData = DrawData = _DrawData;
            PData = _PData;
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);

            Rect Rectsize = new Rect();

            if (isOnlyDrawing == false)
                Rectsize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                Rectsize = ShapeExRenderSize;

            FillSetting background = DrawData.GraphicLayer.Background[0];
            this.OUTLINE = DrawData.GraphicLayer.OutLine[0];
            
            if (background != null)
                this.SETBACK(background, gr, PData, Rectsize, BlinkCnt);

            IsFillIsNotSelected(false);

            if (this.isSimulation == SimulationModes.Off)
            {
                DrawPannel(PData, ProjectDataFuncEx.GetProjectPath(PData), gr, Rectsize, Min: 0, Max: 100, Value: 0);
            }
            else
            {
                double Min = 0, Max = 100, Value = 50;
                DrawPannel(PData, ProjectDataFuncEx.GetProjectPath(PData), gr, Rectsize, Min, Max, Value);
            }



            base.OnRenderDrawing(gr, Rectsize, isOnlyDrawing);
        }




        /// <summary>
        /// Packs the needle and pin styles into a NiddleInfo, builds the outline pen and direction
        /// flag, then calls DrawEllipsePiePanel with the pie flag false, no fill color,
        /// BackFillColor as background and the configured needle shape.
        /// </summary>
        private void DrawPannel(
            LibrarySolution.ProjectData Pdata, LibrarySolution.ProjectPathData SelectProjectPathData,
            DrawingContext gr, Rect drawrect, double Min = 0, double Max = 100, double Value = 0)
        {

            // A fresh NiddleInfo is built on every draw, so edits to needle or pin colors,
            // thickness, length or pin size show on the next render without a refresh.
            GarphicDrawingPannelLibrary.PiePanelModules.NiddleInfo niddleInfo = new GarphicDrawingPannelLibrary.PiePanelModules.NiddleInfo();
            niddleInfo.NiddleFillColor = DrawData.NiddleShapeColor.ToSolidColorBrush(0);
            niddleInfo.NiddleThickness = DrawData.NiddleShapeThickness;
            niddleInfo.NiddleBorderColor = DrawData.NiddleShapeBorderColor.ToSolidColorBrush(0);
            niddleInfo.NiddleLenRate = DrawData.NiddleShapeLength;
            niddleInfo.PinSizeRate = DrawData.PinSize;
            niddleInfo.PinFillColor = DrawData.PinFillColor.ToSolidColorBrush(0);
            niddleInfo.PinBorderColor = DrawData.PinBorderColor.ToSolidColorBrush(0);
            // Without UseOutLine the pen is a default Pen with no brush; with it, a 1-unit pen in
            // OutLineColor.
            Pen OutLine = new Pen();
            if (DrawData.UseOutLine)
                OutLine = new Pen(DrawData.OutLineColor.ToSolidColorBrush(0), 1);

            // Default maps to true and Reverse to false, and the call passes !reverse; so Default
            // arrives as false, Reverse as true, and any other value as true.
            bool reverse = false;
            switch (DrawData.ValueStartLocationDirect)
            {
                case LibrarySolution.GraphStartLocation.Default:
                    reverse = true;
                    break;
                case LibrarySolution.GraphStartLocation.Reverse:
                    reverse = false;
                    break;

            }

            // The literals 0, 100 and 0 take the argument slots that hold 0, 100 and 75 in the pie
            // call; the panel shape and start location replace the pie's.
            PiePanelModules.DrawEllipsePiePanel(PData, gr, drawrect, false,
                                                    (uint)DrawData.Ruller_LargeCount, (uint)DrawData.Ruller_SmallCount, DrawData.Ruller_Length, DrawData.SmallRuller_Length,
                                                    new Pen((DrawData.Ruller_Color.ToSolidColorBrush(0)), DrawData.Ruller_Thickness), 0, 100, 0,
                                                    DrawData.NiddleShapeType, BlinkCnt,
                                                     null, DrawData.BackFillColor, DrawData.RullerAxis_Blink, OutLine,! reverse, DrawData.UseMiddleRuller,
                                                    DrawData.PannelShape,DrawData.PannelStartLocation,niddleInfo);
        }
    }


    /// <summary>
    /// 그래픽 오브젝트 구동에 필요한 최종 기능을 담당하는 클래스입니다.
    /// </summary>
    public class GraphicRealTrendEx : ShapeEx
    {
        /// <summary>
        /// Project data used for background, path and trend drawing calls.
        /// </summary>
        private LibrarySolution.ProjectData PData;
        /// <summary>
        /// Trend settings, including axes, data direction, display count and one AddressInfos entry
        /// per plotted line.
        /// </summary>
        public LibrarySolution.GraphicRealTrend DrawData;
        /// <summary>
        /// One Random per instance, used only to fill the preview series.
        /// </summary>
        Random rnd = new Random();

        /// <summary>
        /// One pen per address line, kept index-aligned with PreviewDataValue; entries are only
        /// ever added or cleared in step with it.
        /// </summary>
        List<Pen> PreviewPenData = new List<Pen>();
        /// <summary>
        /// Generated preview series, one list of 100 values per address, drawn in place of live
        /// data.
        /// </summary>
        List<List<double>> PreviewDataValue = new List<List<double>>();

        /// <summary>
        /// Stores data and project, derives the address list, then refreshes, which also builds the
        /// first preview series.
        /// </summary>
        public void Load(LibrarySolution.GraphicRealTrend _DrawData, LibrarySolution.ProjectData _PData)
        {
            this.ObjectData = DrawData = _DrawData;
            PData = _PData;
            this.AddressList = LibrarySolution.ObjectFunc.GetObjectAddressList(PData, DrawData);
            this.RefreshItem();
        }

        /// <summary>
        /// Rebuilds the address list from the current PData and DrawData before the base class
        /// handles it.
        /// </summary>
        public override void RefreshAddress()
        {
            this.AddressList = LibrarySolution.ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }

        /// <summary>
        /// Besides copying layer settings, it regenerates or recolors the preview series before
        /// invalidating, so the next render sees pens that match the current address colors.
        /// </summary>
        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                this.Key = DrawData.GraphicLayer.ObjectKey;
                this.GroupKey = DrawData.GraphicLayer.GroupID;
                this.Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                this.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                this.ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

                EditModePreviewData();

                this.InvalidateVisual();
                this.SimulationRefreshAction = (ShapeEx e) =>
                {

                };
            }
            base.RefreshItem();
        }

        /// <summary>
        /// WPF entry point, always drawing from the local origin with isOnlyDrawing false.
        /// </summary>
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, this.ShapeExRenderSize, false);
        }

        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            // Normal rendering keeps the size at (0,0); with isOnlyDrawing true the given
            // rectangle, position included, is used.
            Rect Rectsize = new Rect();

            if (isOnlyDrawing == false)
                Rectsize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                Rectsize = ShapeExRenderSize;

            // Unlike the gauge classes, the trend checks Background.Count first, so an empty list
            // skips the fill instead of throwing.
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                FillSetting background = DrawData.GraphicLayer.Background[0];
                if (background != null)
                    this.SETBACK(background, gr, PData, Rectsize, BlinkCnt);
            }

            IsFillIsNotSelected(false);

            // Both branches make the same call with the same arguments, so simulation mode does
            // not change the trend drawing and the graph shows the preview series either way.
            if (this.isSimulation == SimulationModes.Off)
            {
                // Each Reverse setting becomes true and every other value false: data start side,
                // X axis position and Y axis position.
                bool reverse = false;
                if (DrawData.DataStartLocation == TrendStartLocation.Reverse)
                    reverse = true;
                else
                    reverse = false;

                bool axisTop = false;
                if (DrawData.AxisTop == TrendXaxisDirect.Reverse)
                    axisTop = true;
                else
                    axisTop = false;

                bool axisLeft = false;
                if (DrawData.AxisLeft == TrendYaxisDirect.Reverse)
                    axisLeft = true;
                else
                    axisLeft = false;

                // Only a static display count is decoded, by turning the stored bytes into a
                // number string with their value type and then into an integer; any other value
                // type gives 0.
                int DataDisplayCount = 0;
                if (DrawData.DataDisplayCount.ValueType == LibrarySolution.NumberValueType.Static)
                    DataDisplayCount = DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount.StaticValueType, DrawData.DataDisplayCount.StaticValue).ToInteger();
                else
                    DataDisplayCount = 0;

                // X-axis ruler settings come first, then Y-axis settings, then the preview pens,
                // back color, the literals 0 and 200, the preview values and the blink counter.
                GarphicDrawingPannelLibrary.GraphDraw_Trend.Draw_TrendGraph(PData, gr, Rectsize,
                                                                                 reverse, (uint)DataDisplayCount,
                                                                                 DrawData.GraphInfoXaxis.RullerAxis_Rate, DrawData.GraphInfoXaxis.RullerAxis_Margin, axisTop, (uint)DrawData.GraphInfoXaxis.RullerAxis_Count,
                                                                                 new Pen(DrawData.GraphInfoXaxis.RullerAxis_RullerColor.ToSolidColorBrush(0), DrawData.GraphInfoXaxis.RullerAxis_Thickness), DrawData.GraphInfoXaxis.RullerAxis_Background,
                                                                                 DrawData.GraphInfoXaxis.RullerAxis_UseRuller,
                                                                                 DrawData.GraphInfoYaxis.RullerAxis_Rate, DrawData.GraphInfoYaxis.RullerAxis_Margin, axisLeft, (uint)DrawData.GraphInfoYaxis.RullerAxis_Count,
                                                                                 new Pen(DrawData.GraphInfoYaxis.RullerAxis_RullerColor.ToSolidColorBrush(0), DrawData.GraphInfoYaxis.RullerAxis_Thickness), DrawData.GraphInfoYaxis.RullerAxis_Background,
                                                                                 DrawData.GraphInfoYaxis.RullerAxis_UseRuller,
                                                                                  PreviewPenData.ToArray(), DrawData.GraphBackColor, 0, 200, PreviewDataValue, BlinkCnt);
            }
            else
            {
                bool reverse = false;
                if (DrawData.DataStartLocation == TrendStartLocation.Reverse)
                    reverse = true;
                else
                    reverse = false;

                bool axisTop = false;
                if (DrawData.AxisTop == TrendXaxisDirect.Reverse)
                    axisTop = true;
                else
                    axisTop = false;

                bool axisLeft = false;
                if (DrawData.AxisLeft == TrendYaxisDirect.Reverse)
                    axisLeft = true;
                else
                    axisLeft = false;

                int DataDisplayCount = 0;
                if (DrawData.DataDisplayCount.ValueType == LibrarySolution.NumberValueType.Static)
                    DataDisplayCount = DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount.StaticValueType, DrawData.DataDisplayCount.StaticValue).ToInteger();
                else
                    DataDisplayCount = 0;

                GarphicDrawingPannelLibrary.GraphDraw_Trend.Draw_TrendGraph(PData, gr, Rectsize,
                                                                                 reverse, (uint)DataDisplayCount,
                                                                                 DrawData.GraphInfoXaxis.RullerAxis_Rate, DrawData.GraphInfoXaxis.RullerAxis_Margin, axisTop, (uint)DrawData.GraphInfoXaxis.RullerAxis_Count,
                                                                                 new Pen(DrawData.GraphInfoXaxis.RullerAxis_RullerColor.ToSolidColorBrush(0), DrawData.GraphInfoXaxis.RullerAxis_Thickness), DrawData.GraphInfoXaxis.RullerAxis_Background,
                                                                                 DrawData.GraphInfoXaxis.RullerAxis_UseRuller,
                                                                                 DrawData.GraphInfoYaxis.RullerAxis_Rate, DrawData.GraphInfoYaxis.RullerAxis_Margin, axisLeft, (uint)DrawData.GraphInfoYaxis.RullerAxis_Count,
                                                                                 new Pen(DrawData.GraphInfoYaxis.RullerAxis_RullerColor.ToSolidColorBrush(0), DrawData.GraphInfoYaxis.RullerAxis_Thickness), DrawData.GraphInfoYaxis.RullerAxis_Background,
                                                                                 DrawData.GraphInfoYaxis.RullerAxis_UseRuller,
                                                                                  PreviewPenData.ToArray(), DrawData.GraphBackColor, 0, 200, PreviewDataValue, BlinkCnt);
            }


            // Base drawing runs after the graph, on top of it, with the same Rectsize.
            base.OnRenderDrawing(gr, Rectsize, isOnlyDrawing);
        }

        /// <summary>
        /// Sets data and project, updates the preview series, then draws as OnRenderDrawing does;
        /// when simulation is not Off, only the background and the base drawing are painted.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, LibrarySolution.GraphicRealTrend _DrawData, LibrarySolution.ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            this.ObjectData = DrawData = _DrawData;
            PData = _PData;
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);

            EditModePreviewData();

            Rect Rectsize = new Rect();

            if (isOnlyDrawing == false)
                Rectsize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                Rectsize = ShapeExRenderSize;

            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                FillSetting background = DrawData.GraphicLayer.Background[0];
                if (background != null)
                    this.SETBACK(background, gr, PData, Rectsize, BlinkCnt);
            }

            IsFillIsNotSelected(false);

            if (this.isSimulation == SimulationModes.Off)
            {
                bool reverse = false;
                if (DrawData.DataStartLocation == TrendStartLocation.Reverse)
                    reverse = true;
                else
                    reverse = false;

                bool axisTop = false;
                if (DrawData.AxisTop == TrendXaxisDirect.Reverse)
                    axisTop = true;
                else
                    axisTop = false;

                bool axisLeft = false;
                if (DrawData.AxisLeft == TrendYaxisDirect.Reverse)
                    axisLeft = true;
                else
                    axisLeft = false;

                int DataDisplayCount = 0;
                if (DrawData.DataDisplayCount.ValueType == LibrarySolution.NumberValueType.Static)
                    DataDisplayCount = DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount.StaticValueType, DrawData.DataDisplayCount.StaticValue).ToInteger();
                else
                    DataDisplayCount = 0;

                GarphicDrawingPannelLibrary.GraphDraw_Trend.Draw_TrendGraph(PData, gr, Rectsize,
                                                                                 reverse, (uint)DataDisplayCount,
                                                                                 DrawData.GraphInfoXaxis.RullerAxis_Rate, DrawData.GraphInfoXaxis.RullerAxis_Margin, axisTop, (uint)DrawData.GraphInfoXaxis.RullerAxis_Count,
                                                                                 new Pen(DrawData.GraphInfoXaxis.RullerAxis_RullerColor.ToSolidColorBrush(0), DrawData.GraphInfoXaxis.RullerAxis_Thickness), DrawData.GraphInfoXaxis.RullerAxis_Background,
                                                                                 DrawData.GraphInfoXaxis.RullerAxis_UseRuller,
                                                                                 DrawData.GraphInfoYaxis.RullerAxis_Rate, DrawData.GraphInfoYaxis.RullerAxis_Margin, axisLeft, (uint)DrawData.GraphInfoYaxis.RullerAxis_Count,
                                                                                 new Pen(DrawData.GraphInfoYaxis.RullerAxis_RullerColor.ToSolidColorBrush(0), DrawData.GraphInfoYaxis.RullerAxis_Thickness), DrawData.GraphInfoYaxis.RullerAxis_Background,
                                                                                 DrawData.GraphInfoYaxis.RullerAxis_UseRuller,
                                                                                  PreviewPenData.ToArray(), DrawData.GraphBackColor, 0, 200, PreviewDataValue, BlinkCnt);
            }


            base.OnRenderDrawing(gr, Rectsize, isOnlyDrawing);
        }

        /// <summary>
        /// Keeps the preview pens and random series in step with AddressInfos: a changed count
        /// rebuilds both lists, while an equal count keeps the values and only refreshes the pens.
        /// </summary>
        private void EditModePreviewData()
        {
            // A count mismatch means addresses were added or removed, so both lists are rebuilt
            // from scratch. Example: 3 addresses and 2 stored series give 3 new series with fresh
            // random data.
            if (DrawData.AddressInfos.Count != PreviewDataValue.Count)
            {
                PreviewPenData.Clear();
                PreviewDataValue.Clear();
                for (int i = 0; i < DrawData.AddressInfos.Count; i++)
                {
                    List<double> Data = new List<double>();
                    // Random.Next(0, 100) excludes the upper bound, so each of the 100 points is a
                    // whole number from 0 to 99.
                    for (int k = 0; k < 100; k++)
                        Data.Add(rnd.Next(0, 100));

                    Pen Datapen = new Pen(DrawData.AddressInfos[i].LineColor.ToSolidColorBrush(0), 1);
                    // Dot is the only line type given a dash style; every other type stays a solid
                    // line.
                    if (DrawData.AddressInfos[i].LineDash == GraphicRealTrendLineType.Dot)
                        Datapen.DashStyle = DashStyles.Dot;
                    PreviewPenData.Add(Datapen);
                    PreviewDataValue.Add(Data);
                }
            }
            else
            {
                // Equal counts of zero mean there is no address, so there is nothing to generate.
                if (PreviewDataValue.Count == 0)
                {
                    for (int i = 0; i < DrawData.AddressInfos.Count; i++)
                    {
                        List<double> Data = new List<double>();
                        for (int k = 0; k < 100; k++)
                            Data.Add(rnd.Next(0, 100));

                        Pen Datapen = new Pen(DrawData.AddressInfos[i].LineColor.ToSolidColorBrush(0), 1);
                        if (DrawData.AddressInfos[i].LineDash == GraphicRealTrendLineType.Dot)
                            Datapen.DashStyle = DashStyles.Dot;
                        PreviewPenData.Add(Datapen);
                        PreviewDataValue.Add(Data);
                    }
                }
                else
                {
                    // Equal nonzero counts keep the existing random values and rebuild only the
                    // pens, so color or dash edits show without reshuffling the curves. Indexing
                    // AddressInfos by the pen count holds because both lists match the address
                    // count here.
                    for (int i = 0; i < PreviewPenData.Count; i++)
                    {
                        Pen DataPen = new Pen(DrawData.AddressInfos[i].LineColor.ToSolidColorBrush(0), 1);
                        if (DrawData.AddressInfos[i].LineDash == GraphicRealTrendLineType.Dot)
                            DataPen.DashStyle = DashStyles.Dot;

                        PreviewPenData[i] = DataPen;
                    }
                }
            }
        }



    }
}
