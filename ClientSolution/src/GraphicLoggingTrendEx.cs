/*
 * Draws a logging trend graph shape from a GraphicLoggingTrend definition, using generated sample
 * series in place of live values. Load or OnRenderDrawingPreview attaches the definition and the
 * ProjectData. RefreshItem then copies the layer settings onto the shape and calls
 * EditModePreviewData, which keeps one pen and one 100-point random series per address entry in
 * two parallel lists. OnRender and OnRenderDrawing paint the first background fill, then pass the
 * axis settings, those pens and series, and a fixed 0 to 200 value range to
 * GraphDraw_Trend.Draw_TrendGraph. A definition must be attached before any render, since the
 * drawing code reads DrawData without a null check.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using sydetro;
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using LibrarySolution;

namespace ClientSolution
{
    /// <summary>
    /// Shape for the logging trend object; DrawData and PData together are the state its drawing
    /// and refresh methods read.
    /// </summary>
    public class GraphicLoggingTrendEx : ShapeEx
    {
        #region == Variables ==
        /// <summary>
        /// Project-wide data passed to the address lookup, the background fill and the trend
        /// drawing; set by Load or OnRenderDrawingPreview.
        /// </summary>
        private ProjectData PData;

        /// <summary>
        /// The trend definition this shape renders; Load and OnRenderDrawingPreview also store it
        /// as base.ObjectData, so the base class works on the same object.
        /// </summary>
        public GraphicLoggingTrend DrawData;
        #endregion

        #region == Initialization ==

        public void Load(GraphicLoggingTrend _DrawData, ProjectData _PData)
        {
            // The chained assignment keeps base.ObjectData and DrawData pointing to one
            // definition.
            base.ObjectData = DrawData = _DrawData;
            PData = _PData;

            // AddressList is computed here from the project and the definition, and again whenever
            // RefreshAddress runs.
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            // RefreshItem applies the layer settings and builds the preview series, so the first
            // render already has pens and data.
            RefreshItem();
        }
        #endregion

        #region == Data Event ==
        /// <summary>
        /// Recomputes the address list from the current DrawData before the base class handles the
        /// refresh, so the base sees the updated list.
        /// </summary>
        public override void RefreshAddress()
        {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            base.RefreshAddress();
        }
        #endregion

        #region == Drawing ==
        /// <summary>
        /// 정보갱신
        /// </summary>
        public override void RefreshItem()
        {
            // Without a definition, only the base refresh runs; no layer settings or preview data
            // are applied.
            if (DrawData != null)
            {
                // Key and GroupKey come from the graphic layer's object key and group ID.
                base.Key = DrawData.GraphicLayer.ObjectKey;
                base.GroupKey = DrawData.GraphicLayer.GroupID;
               
                //Angle
                Angle = DrawData.GraphicLayer.Angle;
                //--------------------------------------------------------
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                //ShapeExEffect
                this.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects );

                //ShapeExBlink
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

                //---------------------------------------------------------------------------------
                EditModePreviewData();

                // The preview lists may just have changed, so the visual is invalidated to request
                // a new OnRender pass.
                this.InvalidateVisual();

                // The simulation refresh action is set to an empty handler, so no simulation value
                // reaches this shape through it and the trend keeps showing the preview series.
                SimulationRefreshAction = (e) =>
                {

                };
            }

            base.RefreshItem();
        }

        /// <summary>
        /// Source of the random sample points used by EditModePreviewData.
        /// </summary>
        private Random rnd = new Random();
        /// <summary>
        /// One pen per address entry, index-aligned with PreviewDataValue; the two lists are filled
        /// and cleared together.
        /// </summary>
        private List<Pen> PreviewPenData = new List<Pen>();
        /// <summary>
        /// One 100-point sample series per address entry, with values 0 to 99 from rnd.Next(0,
        /// 100).
        /// </summary>
        private List<List<double>> PreviewDataValue = new List<List<double>>();
        //프리뷰
        protected override void OnRender(DrawingContext gr)
        {
            // WPF render pass: draws at this shape's own size, with isOnlyDrawing left false so
            // the rectangle is moved to the origin.
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        /// <summary>
        /// Paints the background, then the trend graph, then the base layer into gr. RenderRect is
        /// the given size placed at (0,0) for normal rendering, or the given rectangle unchanged
        /// when isOnlyDrawing is true. For example, a rect at (50,20) sized 200x100 renders as
        /// (0,0,200,100) normally, but stays at (50,20) with isOnlyDrawing.
        /// </summary>
        public override void OnRenderDrawing( DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect RenderRect = new Rect();
            if (!isOnlyDrawing)
                RenderRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else RenderRect = ShapeExRenderSize;
            //------------------------------
            //배경색
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                // Only the first background fill is painted; a null entry skips the background.
                FillSetting setting = DrawData.GraphicLayer.Background[0];
                if (setting != null)
                    SETBACK(setting, gr, PData, RenderRect, BlinkCnt);
            }

            //트랜스폼
            IsFillIsNotSelected(false);

            // Both stopped and running simulation reach Draw_TrendGraph with the preview pens and
            // series.
            if (isSimulation == SimulationModes.Stop )
            {
                #region 트랜드
                // StartLocation is true when data starts at the left; AxticTop below is true when
                // the X axis sits at the top.
                bool StartLocation = false;
                if (DrawData.DataStartLocation == TrendStartLocation.Left)
                    StartLocation = true;
                else StartLocation = false;
                //프리뷰
                bool AxticTop = false;
                if (DrawData.AxisTop == TrendXaxisDirect.Top)
                    AxticTop = true;
                else AxticTop = false;

                bool LyticLeft = false;
                // The flag is true when the Y axis is set to the left.
                if (DrawData.AxisLeft == TrendYaxisDirect.LeftToRight)
                    LyticLeft = true;
                else LyticLeft = false;

                // The display count is read only when it is a static value, decoding its stored
                // bytes through a number string to an integer; any other value type gives 0.
                int DisplayCnt = 0;
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Static)
                    DisplayCnt = LibrarySolution.DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount.StaticValueType, DrawData.DataDisplayCount.StaticValue).ToInteger();
                else DisplayCnt = 0;

                // The minimum and maximum passed are the fixed 0.0 and 200.0, not taken from the
                // definition, so the 0 to 99 preview values fall in the lower half of that range.
                GraphDraw_Trend.Draw_TrendGraph(PData, gr
                                 , RenderRect
                                 , StartLocation
                                 , (uint)DisplayCnt
                                 , DrawData.GraphInfoXaxis.RullerAxis_Rate
                                 , DrawData.GraphInfoXaxis.RullerAxis_Margin
                                 , AxticTop
                                 , (uint)DrawData.GraphInfoXaxis.RullerAxis_Count
                                 , new Pen(DrawData.GraphInfoXaxis.RullerAxis_RullerColor.ToSolidColorBrush(), DrawData.GraphInfoXaxis.RullerAxis_Thickness)
                                 , DrawData.GraphInfoXaxis.RullerAxis_Background
                                 , DrawData.GraphInfoXaxis.RullerAxis_UseRuller
                                 , DrawData.GraphInfoYaxis.RullerAxis_Rate
                                 , DrawData.GraphInfoYaxis.RullerAxis_Margin
                                 , LyticLeft
                                 , (uint)DrawData.GraphInfoYaxis.RullerAxis_Count
                                 , new Pen(DrawData.GraphInfoYaxis.RullerAxis_RullerColor.ToSolidColorBrush(), DrawData.GraphInfoYaxis.RullerAxis_Thickness)
                                 , DrawData.GraphInfoYaxis.RullerAxis_Background
                                 , DrawData.GraphInfoYaxis.RullerAxis_UseRuller
                                 , PreviewPenData.ToArray()                     
                                 , DrawData.GraphBackColor                
                                 
                                 , 0.0                              //MinValue double         
                                 , 200.0                            //Maxvalue double        
                                 , PreviewDataValue                //List<List<double>> dataValue
                                 , BlinkCnt);                      //IntPtr BlinkCnt = IntPtr.Zero,
                #endregion
            }
            else
            {
                #region 트랜드
                // This branch mirrors the stopped branch step for step: the same flags, the same
                // display count and the same preview data.
                bool StartLocation = false;
                if (DrawData.DataStartLocation == TrendStartLocation.Left)
                    StartLocation = true;
                else StartLocation = false;
                //프리뷰
                bool AxticTop = false;
                if (DrawData.AxisTop == TrendXaxisDirect.Top)
                    AxticTop = true;
                else AxticTop = false;

                bool LyticLeft = false;
                if (DrawData.AxisLeft == TrendYaxisDirect.LeftToRight)
                    LyticLeft = true;
                else LyticLeft = false;

                int DisplayCnt = 0;
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Static)
                    DisplayCnt = LibrarySolution.DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount.StaticValueType, DrawData.DataDisplayCount.StaticValue).ToInteger();
                else DisplayCnt = 0;

                // Simulation values are not used here; the graph is drawn from PreviewPenData and
                // PreviewDataValue as in the stopped case.
                GraphDraw_Trend.Draw_TrendGraph(PData, gr
                                 , RenderRect
                                 , StartLocation
                                 , (uint)DisplayCnt
                                 , DrawData.GraphInfoXaxis.RullerAxis_Rate
                                 , DrawData.GraphInfoXaxis.RullerAxis_Margin
                                 , AxticTop
                                 , (uint)DrawData.GraphInfoXaxis.RullerAxis_Count
                                 , new Pen(DrawData.GraphInfoXaxis.RullerAxis_RullerColor.ToSolidColorBrush(), DrawData.GraphInfoXaxis.RullerAxis_Thickness)
                                 , DrawData.GraphInfoXaxis.RullerAxis_Background
                                 , DrawData.GraphInfoXaxis.RullerAxis_UseRuller
                                 , DrawData.GraphInfoYaxis.RullerAxis_Rate
                                 , DrawData.GraphInfoYaxis.RullerAxis_Margin
                                 , LyticLeft
                                 , (uint)DrawData.GraphInfoYaxis.RullerAxis_Count
                                 , new Pen(DrawData.GraphInfoYaxis.RullerAxis_RullerColor.ToSolidColorBrush(), DrawData.GraphInfoYaxis.RullerAxis_Thickness)
                                 , DrawData.GraphInfoYaxis.RullerAxis_Background
                                 , DrawData.GraphInfoYaxis.RullerAxis_UseRuller
                                 , PreviewPenData.ToArray()
                                 , DrawData.GraphBackColor

                                 , 0.0                              //MinValue double         
                                 , 200.0                            //Maxvalue double        
                                 , PreviewDataValue                //List<List<double>> dataValue
                                 , BlinkCnt);                      //IntPtr BlinkCnt = IntPtr.Zero,
                #endregion
            }
            //------------------------------
            base.OnRenderDrawing( gr, RenderRect, isOnlyDrawing);
        }

        //Preiew용으로 그리기
        public void OnRenderDrawingPreview(Canvas Parent,GraphicLoggingTrend _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            // Attaches the definition and project data as Load does, but without building
            // AddressList or calling RefreshItem, so key, angle and blink settings are not applied
            // on this path.
            base.ObjectData = DrawData = _DrawData;
            PData = _PData;
            // The shadow effect goes on the supplied parent canvas rather than on this shape.
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            // Preview pens and series are prepared directly here, since RefreshItem is not called
            // on this path.
            EditModePreviewData();            
            Rect RenderRect = new Rect();
            if (!isOnlyDrawing)
                RenderRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else RenderRect = ShapeExRenderSize;
            //------------------------------
            //배경색
            if (DrawData.GraphicLayer.Background.Count != 0)
            {
                FillSetting setting = DrawData.GraphicLayer.Background[0];
                if (setting != null)
                    SETBACK(setting, gr, PData, RenderRect, BlinkCnt);
            }

            //트랜스폼
            IsFillIsNotSelected(false);

            // Outside stopped simulation the else block is empty, so only the background and the
            // base drawing are painted.
            if (isSimulation == SimulationModes.Stop)
            {
                #region 트랜드
                bool StartLocation = false;
                if (DrawData.DataStartLocation == TrendStartLocation.Left)
                    StartLocation = true;
                else StartLocation = false;
                //프리뷰

                bool AxticTop = false;
                if (DrawData.AxisTop == TrendXaxisDirect.Top)
                    AxticTop = true;
                else AxticTop = false;

                bool LyticLeft = false;
                if (DrawData.AxisLeft == TrendYaxisDirect.LeftToRight)
                    LyticLeft = true;
                else LyticLeft = false;

                int DisplayCnt = 0;
                if (DrawData.DataDisplayCount.ValueType == NumberValueType.Static)
                    DisplayCnt = LibrarySolution.DisplayFunc.BytesToStringNumberData(DrawData.DataDisplayCount.StaticValueType, DrawData.DataDisplayCount.StaticValue).ToInteger();
                else DisplayCnt = 0;

                GraphDraw_Trend.Draw_TrendGraph(PData, gr
                                 , RenderRect
                                 , StartLocation
                                 , (uint)DisplayCnt
                                 , DrawData.GraphInfoXaxis.RullerAxis_Rate
                                 , DrawData.GraphInfoXaxis.RullerAxis_Margin
                                 , AxticTop
                                 , (uint)DrawData.GraphInfoXaxis.RullerAxis_Count
                                 , new Pen(DrawData.GraphInfoXaxis.RullerAxis_RullerColor.ToSolidColorBrush(),DrawData.GraphInfoXaxis.RullerAxis_Thickness)
                                 , DrawData.GraphInfoXaxis.RullerAxis_Background
                                 , DrawData.GraphInfoXaxis.RullerAxis_UseRuller
                                 , DrawData.GraphInfoYaxis.RullerAxis_Rate
                                 , DrawData.GraphInfoYaxis.RullerAxis_Margin
                                 , LyticLeft
                                 , (uint)DrawData.GraphInfoYaxis.RullerAxis_Count
                                 , new Pen(DrawData.GraphInfoYaxis.RullerAxis_RullerColor.ToSolidColorBrush(), DrawData.GraphInfoYaxis.RullerAxis_Thickness)
                                 , DrawData.GraphInfoYaxis.RullerAxis_Background
                                 , DrawData.GraphInfoYaxis.RullerAxis_UseRuller
                                 , PreviewPenData.ToArray()
                                 , DrawData.GraphBackColor

                                 , 0.0                              //MinValue double         
                                 , 200.0                            //Maxvalue double        
                                 , PreviewDataValue                //List<List<double>> dataValue
                                 , BlinkCnt);                      //IntPtr BlinkCnt = IntPtr.Zero,
                #endregion
            }
            else
            {
            }
            //------------------------------
            base.OnRenderDrawing(gr, RenderRect, isOnlyDrawing);

        }

        #endregion

        #region == Function ==
        /// <summary>
        /// 미리보기 데이터
        /// </summary>
        private void EditModePreviewData()
        {
            // Rebuilds everything when the number of address entries differs from the number of
            // series. For example, going from 2 to 3 addresses clears both lists and creates 3 new
            // series of 100 random points, each with a matching pen.
            if (DrawData.AddressInfos.Count != PreviewDataValue.Count)
            {
                PreviewPenData.Clear();
                PreviewDataValue.Clear();

                for (int i = 0; i < DrawData.AddressInfos.Count; i++)
                {
                    List<double> LDatasd = new List<double>();
                    // Each series holds 100 integers from 0 to 99, stored as doubles.
                    for (int k = 0; k < 100; k++)
                        LDatasd.Add(rnd.Next(0, 100));

                    // Pens are 1 unit thick in the address's line color; only the Dot line type
                    // changes the dash style, and every other type stays solid.
                    Pen p = new Pen(DrawData.AddressInfos[i].LineColor.ToSolidColorBrush(), (double)1);

                    if (DrawData.AddressInfos[i].LineDash == GraphicRealTrendLineType.Dot)
                        p.DashStyle = DashStyles.Dot;

                    PreviewPenData.Add(p);
                    PreviewDataValue.Add(LDatasd);

                }
            }
            else
            {
                if (PreviewDataValue.Count == 0)
                {
                    for (int i = 0; i < DrawData.AddressInfos.Count; i++)
                    {
                        List<double> LDatasd = new List<double>();
                        for (int k = 0; k < 100; k++)
                            LDatasd.Add(rnd.Next(0, 100));

                        Pen p = new Pen(DrawData.AddressInfos[i].LineColor.ToSolidColorBrush(), (double)1);

                        if (DrawData.AddressInfos[i].LineDash == GraphicRealTrendLineType.Dot)
                            p.DashStyle = DashStyles.Dot;

                        PreviewPenData.Add(p);
                        PreviewDataValue.Add(LDatasd);

                    }
                }
                else
                {
                    // Counts match and are nonzero, so the existing random series are kept and
                    // only the pens are rebuilt. Color or dash edits then show without reshuffling
                    // the sample data. The indexes line up because PreviewPenData,
                    // PreviewDataValue and AddressInfos all have the same count here.
                    for (int i = 0; i < PreviewPenData.Count; i++)
                    {
                        Pen p = new Pen(DrawData.AddressInfos[i].LineColor.ToSolidColorBrush(), (double)1);

                        if (DrawData.AddressInfos[i].LineDash == GraphicRealTrendLineType.Dot)
                            p.DashStyle = DashStyles.Dot;


                    // Each pen is replaced in place, so it stays at the same index as its series.
                    PreviewPenData[i]=p;


                    }
                }
            }
        }
        #endregion
    }
}
