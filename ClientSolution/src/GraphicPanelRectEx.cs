/*
 * Draws a bar-chart shape on a WPF canvas from a GraphicPanelRect layer description and the
 * project data. Load stores the description and the project, builds the address list and calls
 * RefreshItem. RefreshItem copies the key, group, angle, shadow and blink settings onto the
 * control and requests a redraw. WPF's OnRender then passes the control's render size to
 * OnRenderDrawing, which paints the first background fill, then the bar chart, then lets the base
 * class finish. OnRenderDrawingPreview paints the same way for a given description and parent
 * canvas, and keeps that description on the instance.
 */
#region Using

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
    public class GraphicPanelRectEx : ShapeEx
    {
        /// <summary>
        /// Project data used for address lookup, background filling and chart drawing. It is set by
        /// Load or OnRenderDrawingPreview and stays null until one of them runs.
        /// </summary>
        ProjectData PData;

        /// <summary>
        /// Layer description being drawn. RefreshItem skips its copying while this is null, but
        /// OnRenderDrawing reads it directly, so Load or OnRenderDrawingPreview must run before the
        /// first render.
        /// </summary>
        public GraphicPanelRect DrawData;
        /// <summary>
        /// PData is assigned before GetObjectAddressList because the lookup takes it as an
        /// argument. RefreshItem runs last so the control picks up the new layer's key, angle and
        /// effects straight away.
        /// </summary>
        public void Load(GraphicPanelRect _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            
            PData = _PData;

            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }
        /// <summary>
        /// Rebuilds the address list from the currently stored project and layer before the base
        /// class handles it, so the list follows any change made since Load.
        /// </summary>
        public override void RefreshAddress()
        {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }
        public override void RefreshItem()
        {
            // With no layer loaded, only the base refresh runs.
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;

                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

                // Requests a new OnRender pass so the copied settings are painted.
                InvalidateVisual();

                // Replaced by an empty action, so this shape does no work on simulation updates
                // here; rendering still branches on the simulation mode.
                SimulationRefreshAction = e =>
                {
                    
                };
            }

            base.RefreshItem();
        }

        /// <summary>
        /// Renders with the control's own size and isOnlyDrawing false, so drawing starts at the
        /// control's origin.
        /// </summary>
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, bool isOnlyDrawing = false)
        {
            // With isOnlyDrawing false, only the size is kept and the position is reset, so a rect
            // at (30,40) sized 200x100 becomes (0,0) sized 200x100. With it true, the given rect
            // is used as is, position included.
            Rect _layoutRect = new Rect();
            if (!isOnlyDrawing)
            {
                _layoutRect = new Rect(
                            0,
                            0,
                            ShapeExSize.Width,
                            ShapeExSize.Height
                        );
            }
            else
            {
                _layoutRect = ShapeExSize;
            }
            // Only the first background entry is used. A null entry skips the fill, and the chart
            // is drawn straight onto the context.
            FillSetting fillInfo = DrawData.GraphicLayer.Background[0];
            if (fillInfo != null)
                SETBACK(fillInfo, gr, PData, _layoutRect, BlinkCnt);

            // Outside simulation the chart gets the literals 0, 100 and 50, which are the numbers
            // the simulation branch names val, maxval and minval, and -1 where that branch passes
            // the live BlinkCnt.
            if (isSimulation == SimulationModes.NONE)
            {
                GraphDraw_BarChart.Draw_BarChart(
                    gr,
                    PData,
                    _layoutRect,

                    DrawData.RullerAxis_Background,

                    DrawData.Bar_Fill,

                    DrawData.Back_Fill,

                    DrawData.RullerAxis_Rate, DrawData.RullerAxis_Margin,

                    DrawData.RullerAxis_Count,

                    DrawData.RullerAxis_RullerColor.ToSolidColorBrush(),

                    DrawData.RullerAxis_Thickness,

                    0, 100, 50,

                    DrawData.Bar_BorderColor.ToSolidColorBrush(),

                    DrawData.Bar_UseBorder,

                    DrawData.RullerAxis_UseRuller,

                    -1,

                    DrawData.Direct_Fill,
                    DrawData.RullerAxis_isAxisTop,
                    DrawData.RullerAxis_isAxisLeft,
                    DrawData.Direct_BarFromBottom,
                    DrawData.Direct_BarFromRight,
                    DrawData.RullerAxis_Blink);
                // Only the non-simulation branch calls this with false.
                IsFillIsNotSelected(false);
            }
            else
            {
                int val = 0;
                int maxval = 100;
                int minval = 50;
                GraphDraw_BarChart.Draw_BarChart(
                    gr,
                    PData,
                    _layoutRect,

                    DrawData.RullerAxis_Background,

                    DrawData.Bar_Fill,

                    DrawData.Back_Fill,

                    DrawData.RullerAxis_Rate, DrawData.RullerAxis_Margin,

                    DrawData.RullerAxis_Count,

                    DrawData.RullerAxis_RullerColor.ToSolidColorBrush(),

                    DrawData.RullerAxis_Thickness,

                    val, maxval, minval,

                    DrawData.Bar_BorderColor.ToSolidColorBrush(),

                    DrawData.Bar_UseBorder,

                    DrawData.RullerAxis_UseRuller,

                    BlinkCnt,

                    DrawData.Direct_Fill,
                    DrawData.RullerAxis_isAxisTop,
                    DrawData.RullerAxis_isAxisLeft,
                    DrawData.Direct_BarFromBottom,
                    DrawData.Direct_BarFromRight,
                    DrawData.RullerAxis_Blink
                    );
            }
            // The base drawing gets the same layout rect as the fill and the chart, so its output
            // lines up with them.
            base.OnRenderDrawing(gr, _layoutRect, isOnlyDrawing);
        }
        /// <summary>
        /// Stores the given layer and project on this instance before drawing, so later renders and
        /// RefreshAddress use them. The shadow effect goes on the parent canvas rather than on this
        /// control.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicPanelRect _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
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
            // The fill and chart steps below follow the same rules as in OnRenderDrawing: first
            // background only, with fixed chart values and -1 or BlinkCnt chosen by simulation
            // mode.
            FillSetting fillInfo = DrawData.GraphicLayer.Background[0];
            if (fillInfo != null)
                SETBACK(fillInfo, gr, PData, _layoutRect, BlinkCnt);

            if (isSimulation == SimulationModes.NONE)
            {
                GraphDraw_BarChart.Draw_BarChart(
                    gr,
                    PData,
                    _layoutRect,

                    DrawData.RullerAxis_Background,

                    DrawData.Bar_Fill,

                    DrawData.Back_Fill,

                    DrawData.RullerAxis_Rate, DrawData.RullerAxis_Margin,

                    DrawData.RullerAxis_Count,

                    DrawData.RullerAxis_RullerColor.ToSolidColorBrush(),

                    DrawData.RullerAxis_Thickness,

                    0, 100, 50,

                    DrawData.Bar_BorderColor.ToSolidColorBrush(),

                    DrawData.Bar_UseBorder,

                    DrawData.RullerAxis_UseRuller,

                    -1,
                    DrawData.Direct_Fill,
                    DrawData.RullerAxis_isAxisTop,
                    DrawData.RullerAxis_isAxisLeft,
                    DrawData.Direct_BarFromBottom,
                    DrawData.Direct_BarFromRight,
                    DrawData.RullerAxis_Blink);
                IsFillIsNotSelected(false);
            }
            else
            {
                int val = 0;
                int maxval = 100;
                int minval = 50;
                GraphDraw_BarChart.Draw_BarChart(
                    gr,
                    PData,
                    _layoutRect,

                    DrawData.RullerAxis_Background,

                    DrawData.Bar_Fill,

                    DrawData.Back_Fill,

                    DrawData.RullerAxis_Rate, DrawData.RullerAxis_Margin,

                    DrawData.RullerAxis_Count,

                    DrawData.RullerAxis_RullerColor.ToSolidColorBrush(),

                    DrawData.RullerAxis_Thickness,

                    val, maxval, minval,

                    DrawData.Bar_BorderColor.ToSolidColorBrush(),

                    DrawData.Bar_UseBorder,

                    DrawData.RullerAxis_UseRuller,

                    BlinkCnt,

                    DrawData.Direct_Fill,
                    DrawData.RullerAxis_isAxisTop,
                    DrawData.RullerAxis_isAxisLeft,
                    DrawData.Direct_BarFromBottom,
                    DrawData.Direct_BarFromRight,
                    DrawData.RullerAxis_Blink);
            }
            base.OnRenderDrawing(gr, _layoutRect, isOnlyDrawing);
        }
    }
}

#endregion
