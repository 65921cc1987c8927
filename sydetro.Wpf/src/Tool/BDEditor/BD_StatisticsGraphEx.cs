/*
 * Shows a BD_StatisticsGraph record as an editor shape and hit-tests it. LoadData stores the
 * record and calls RefreshItem to copy keys, install the point and group handlers and invalidate.
 * OnRenderDrawing calculates and draws the record via System_Drawing without setting isSampleData,
 * then runs the base drawing. The draw callback's geometry backs isMouseOverCheck.
 */
using HelixToolkit.Wpf;
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
    public class BD_StatisticsGraphEx : ShapeEx
    {
        public BD_StatisticsGraph DrawData;
        RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();

        public BD_StatisticsGraphEx()
        {

        }


        public override void LoadData(EditorCommStruct m_DrawData)
        {
            // ObjectData is set as well so base-class code can reach the record.
            ObjectData = DrawData = (BD_StatisticsGraph)m_DrawData;
            RefreshItem();
        }

        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            // The lambda calls InternalPointChange with DrawData.GraphicLayer read at the time of
            // the event.
            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            EventGroupIDChanged = (e) =>
            {
                if (DrawData.GraphicLayer.GroupKey != e)
                    DrawData.GraphicLayer.GroupKey = e;
            };
            this.InvalidateVisual();
            base.RefreshItem();
        }



        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = BDEditorViewTypes.Normal)
        {
            Rect Draw_Rect = new Rect();
            // Normal view discards the rect's position so OnRender draws in local space; other
            // types keep it.
            if (isPreviewDrawing == BDEditorViewTypes.Normal)
                Draw_Rect = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else
                Draw_Rect = ShapeExSize;

            System_Drawing.BD_StatisticsGraphCalCul(null, DrawData); //계산
            System_Drawing.BD_StatisticsGraphDraw(new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) =>
            {
                // The first element handed to the callback must be a RectangleGeometry or the cast
                // throws.
                PreviewRectangleGeo = (RectangleGeometry)gg[0];
                gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
            }), Draw_Rect, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as sydetro.Type.BD_Project });
            // Base drawing runs after the graph, so it paints over it.
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }


        public override bool isMouseOverCheck(Point pt)
        {
            if (PreviewRectangleGeo.FillContains(pt))
                return true;
            else
            if (PreviewRectangleGeo.StrokeContains(new Pen(DrawData.GraphicLayer.Background.FillColor.ToSolidColorBrush(), 4), pt))
                return true;
            else
                return base.isMouseOverCheck(pt);
        }

        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }
}
