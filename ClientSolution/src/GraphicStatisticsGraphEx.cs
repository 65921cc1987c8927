/*
 * Draws a statistics graph, split into areas shown as ellipses or as rectangles, from a
 * GraphicStatisticsGraph layer description and the project data. Load stores the description and
 * the project, builds the address list and calls RefreshItem, which copies the key, group, angle,
 * shadow and blink settings onto the control and requests a redraw. OnRender passes the control's
 * render size to OnRenderDrawing. That method sets the base outline from the first outline entry,
 * paints the first background fill, builds one margin per area and one fill per value entry, and
 * hands them to the ellipse or rectangle drawer. OnRenderDrawingPreview paints for a given
 * description and parent canvas.
 */
#region Using

using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using DevExpress.Xpf.Core;

using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using sydetro;
using sydetro.Wpf;

#endregion

#region sybeTra

namespace ClientSolution
{
    public class GraphicStatisticsGraphEx : ShapeEx
    {
        /// <summary>
        /// Project data used by address lookup, background filling and area drawing. It is null
        /// until Load or OnRenderDrawingPreview sets it.
        /// </summary>
        ProjectData PData;

        /// <summary>
        /// Graph description being drawn. OnRenderDrawing reads it directly, so Load or
        /// OnRenderDrawingPreview must have set it before the first render.
        /// </summary>
        public GraphicStatisticsGraph DrawData;
        /// <summary>
        /// The project is stored before the address lookup, which needs it. RefreshItem runs last
        /// so key, angle and effects reflect the new description at once.
        /// </summary>
        public void Load(GraphicStatisticsGraph _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            
            PData = _PData;

            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }
        /// <summary>
        /// Recomputes the address list from the stored project and description, then lets the base
        /// class process the new list.
        /// </summary>
        public override void RefreshAddress()
        {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }
        public override void RefreshItem()
        {
            // Without a description, only the base refresh runs.
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;

                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

                InvalidateVisual();

                // An empty action: simulation updates trigger no extra work for this shape.
                SimulationRefreshAction = e =>
                {

                };
            }

            base.RefreshItem();
        }


        /// <summary>
        /// Draws at the control's render size with isOnlyDrawing false, so the layout rect starts
        /// at (0,0).
        /// </summary>
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            // isOnlyDrawing false keeps only the size of the given rect, so (10,20) sized 120x80
            // becomes (0,0) sized 120x80. true uses the rect unchanged.
            Rect _layoutRect = new Rect();
            if (!isOnlyDrawing)
            {
                _layoutRect = new Rect(
                            0,
                            0,
                            ShapeExRenderSize.Width,
                            ShapeExRenderSize.Height
                        );
            }
            else
            {
                _layoutRect = ShapeExRenderSize;
            }

            // The base outline is taken from OutLine[0] before any fill is painted, so OutLine
            // needs at least one entry even when the background entry is null.
            FillSetting fillInfo = DrawData.GraphicLayer.Background[0];
            base.OUTLINE = DrawData.GraphicLayer.OutLine[0];
            if (fillInfo != null)
                SETBACK(fillInfo, gr, PData, _layoutRect, BlinkCnt);

            Rect _boardSize;
            if (DrawData.GraphicLayer.OutLine[0].LineUse)
            {
                if (DrawData.GraphicLayer.OutLine[0].LineThickness != 0)
                {
                    double tck = DrawData.GraphicLayer.OutLine[0].LineThickness / 2;
                    _boardSize = new Rect(
                                                new Point(tck, tck),
                                                new Point(_layoutRect.Width - tck, _layoutRect.Height - tck)
                                            );
                }
                else
                {
                    _boardSize = _layoutRect;
                }
            }
            else
            {
                _boardSize = _layoutRect;
            }

            // Both simulation and non-simulation branches build the same inputs and call the same
            // drawers with the live BlinkCnt.
            if (isSimulation == SimulationModes.NONE)
            {
                Rect Value_Rect = _layoutRect;

                // AreaMarginList gets a fixed 2.0 for each of AreaCount areas, so AreaCount 3
                // gives [2.0, 2.0, 2.0]. BackFillList takes each Valueinfo Background in list
                // order, so the two lists differ in length whenever AreaCount and the Valueinfo
                // count differ.
                List<double> AreaMarginList = new List<double>();
                List<FillSetting> BackFillList = new List<FillSetting>();
                for (int i = 0; i < DrawData.AreaCount; i++)
                    AreaMarginList.Add(2.0);
                foreach (GraphicStatisticsValueinfo valueInfo in DrawData.Valueinfo)
                    BackFillList.Add(valueInfo.Background);
                
                // CIRCLE selects the ellipse drawer. Every other graph type uses the rectangle
                // drawer.
                if (DrawData.GraphType == StatisticsGraphType.CIRCLE)
                {
                    GraphDraw_StatsGraph.StatsGraph_Ellipse(
                                PData,
                                gr,
                                Value_Rect,
                                AreaMarginList,
                                BackFillList,

                                DrawData.AreaBorderColor.ToSolidColorBrush(),
                                DrawData.AreaUseBorder,

                                BlinkCnt);
                }
                else
                {
                    GraphDraw_StatsGraph.StatsGraph_Rectagle(
                                PData,
                                gr,
                                Value_Rect,
                                AreaMarginList,
                                BackFillList,

                                DrawData.AreaBorderColor.ToSolidColorBrush(),
                                DrawData.AreaUseBorder,

                                BlinkCnt);
                }
                // Called with false after the areas are drawn, in both modes.
                base.IsFillIsNotSelected(false);
            }
            else
            {
                Rect Value_Rect = _layoutRect;

                List<double> AreaMarginList = new List<double>();
                List<FillSetting> BackFillList = new List<FillSetting>();
                for (int i = 0; i < DrawData.AreaCount; i++)
                    AreaMarginList.Add(2.0);
                foreach (GraphicStatisticsValueinfo valueInfo in DrawData.Valueinfo)
                    BackFillList.Add(valueInfo.Background);
                
                if (DrawData.GraphType == StatisticsGraphType.CIRCLE)
                {
                    GraphDraw_StatsGraph.StatsGraph_Ellipse(
                                PData,
                                gr,
                                Value_Rect,
                                AreaMarginList,
                                BackFillList,

                                DrawData.AreaBorderColor.ToSolidColorBrush(),
                                DrawData.AreaUseBorder,

                                BlinkCnt);
                }
                else
                {
                    GraphDraw_StatsGraph.StatsGraph_Rectagle(
                                PData,
                                gr,
                                Value_Rect,
                                AreaMarginList,
                                BackFillList,

                                DrawData.AreaBorderColor.ToSolidColorBrush(),
                                DrawData.AreaUseBorder,

                                BlinkCnt);
                }
                base.IsFillIsNotSelected(false);
            }
            // The base drawing receives the ShapeExRenderSize argument itself rather than
            // _layoutRect. With isOnlyDrawing true the two are the same rect.
            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }
        /// <summary>
        /// Stores the given description and project on the instance, so later renders and address
        /// refreshes use them, and applies the shadow effect to the parent canvas instead of this
        /// control.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicStatisticsGraph _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;

            PData = _PData;

            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect _layoutRect = new Rect();
            if (!isOnlyDrawing)
            {
                _layoutRect = new Rect(
                            0,
                            0,
                            ShapeExRenderSize.Width,
                            ShapeExRenderSize.Height
                        );
            }
            else
            {
                _layoutRect = ShapeExRenderSize;
            }

            FillSetting fillInfo = DrawData.GraphicLayer.Background[0];
            base.OUTLINE = DrawData.GraphicLayer.OutLine[0];
            if (fillInfo != null)
                SETBACK(fillInfo, gr, PData, _layoutRect, BlinkCnt);

            Rect _boardSize;
            if (DrawData.GraphicLayer.OutLine[0].LineUse)
            {
                if (DrawData.GraphicLayer.OutLine[0].LineThickness != 0)
                {
                    double tck = DrawData.GraphicLayer.OutLine[0].LineThickness / 2;
                    _boardSize = new Rect(
                                                new Point(tck, tck),
                                                new Point(_layoutRect.Width - tck, _layoutRect.Height - tck)
                                            );
                }
                else
                {
                    _boardSize = _layoutRect;
                }
            }
            else
            {
                _boardSize = _layoutRect;
            }

            // The areas are drawn here only outside simulation. In simulation mode this preview
            // paints just the background and the base drawing.
            if (isSimulation == SimulationModes.NONE)
            {
                Rect Value_Rect = _layoutRect;

                List<double> AreaMarginList = new List<double>();
                List<FillSetting> BackFillList = new List<FillSetting>();
                // Margins and fills are built the same way as in OnRenderDrawing: 2.0 per area and
                // one Background per Valueinfo entry.
                for (int i = 0; i < DrawData.AreaCount; i++)
                    AreaMarginList.Add(2.0);
                foreach (GraphicStatisticsValueinfo valueInfo in DrawData.Valueinfo)
                    BackFillList.Add(valueInfo.Background);
                
                if (DrawData.GraphType == StatisticsGraphType.CIRCLE)
                {
                    GraphDraw_StatsGraph.StatsGraph_Ellipse(
                                PData,
                                gr,
                                Value_Rect,
                                AreaMarginList,
                                BackFillList,

                                DrawData.AreaBorderColor.ToSolidColorBrush(),
                                DrawData.AreaUseBorder,

                                BlinkCnt);
                }
                else
                {
                    GraphDraw_StatsGraph.StatsGraph_Rectagle(
                                PData,
                                gr,
                                Value_Rect,
                                AreaMarginList,
                                BackFillList,

                                DrawData.AreaBorderColor.ToSolidColorBrush(),
                                DrawData.AreaUseBorder,

                                BlinkCnt);
                }
                base.IsFillIsNotSelected(false);
            }
            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }
    }
}

#endregion
