/*
 * Shows a BD_TimebaseXYGraph as an editor shape. LoadData must run first, because every other
 * member reads DrawData. RefreshItem syncs keys and callbacks with the layer. Rendering flags the
 * data as sample data and builds paint arguments that both the calculation and the draw use. The
 * flag is then cleared. The outline returned while drawing is kept for isMouseOverCheck.
 */
using System;
using System.Windows;
using System.Windows.Media;


using sydetro.Type;
using System.Windows.Controls;
using System.Windows.Input;
using Xceed.Wpf.Toolkit;
using static sydetro.Type.System_Drawing;

namespace sydetro.Wpf.Tool.BDEditor
{
    public class BD_TimebaseXYGraphEx : ShapeEx
    {
        /// <summary>
        /// Holds the loaded graph; ObjectData refers to the same object.
        /// </summary>
        public BD_TimebaseXYGraph DrawData;

        private RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();

        public BD_TimebaseXYGraphEx()
        {

        }

        public override void LoadData(EditorCommStruct m_DrawData)
        {
            // The cast throws when the data is not a BD_TimebaseXYGraph.
            this.ObjectData = this.DrawData = (BD_TimebaseXYGraph)m_DrawData;

            RefreshItem();
        }

        override public void RefreshItem()
        {
            this.Key = DrawData.GraphicLayer.ObjectKey;
            this.GroupKey = DrawData.GraphicLayer.GroupKey;
            this.InternalPointChangeEvent = (e) =>
            {
                this.InternalPointChange(this.DrawData.GraphicLayer, e);
            };
            // The layer's group key is updated only when the shape reports a different value.
            this.EventGroupIDChanged = (e) =>
            {
                if (this.DrawData.GraphicLayer.GroupKey != e)
                    this.DrawData.GraphicLayer.GroupKey = e;
            };

            InvalidateVisual();

            base.RefreshItem();
        }


        protected override void OnRender(DrawingContext gr)
        {
            this.OnRenderDrawing(gr, ShapeExRenderSize, BDEditorViewTypes.Normal);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = BDEditorViewTypes.Normal)
        {
            Rect rect = new Rect();

            // Normal view draws from the shape's own origin and keeps only width and height; other
            // views use the rectangle unchanged.
            if (isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                rect = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            }
            else
            {
                rect = ShapeExSize;
            }

            // The sample flag is limited to this render, covering calculation and drawing only.
            DrawData.isSampleData = true;

            var paint = new ItemPaintArgs(
                new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel, 1, 1)
                , gr, isPreviewDrawing, (gg) =>
                {
                    PreviewRectangleGeo = gg[0] as RectangleGeometry;

                    gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
                });

            // The calculation takes the paint arguments, so they must already exist before it is
            // called.
            BD_TimebaseXYGraphCalCul(paint, DrawData);

            BD_TimebaseXYGraphDraw(paint, rect, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as BD_Project });
            DrawData.isSampleData = false;

            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }

        public override bool isMouseOverCheck(Point pt)
        {
            if (PreviewRectangleGeo.FillContains(pt))
            {
                return true;
            }

            // After the interior test fails, a 4-unit pen extends the hit area 2 units to each
            // side of the edge.
            if (PreviewRectangleGeo.StrokeContains(new Pen(DrawData.GraphicLayer.Background.FillColor.ToSolidColorBrush(), 4), pt))
            {
                return true;
            }

            return base.isMouseOverCheck(pt);
        }

        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }
}
