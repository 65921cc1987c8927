/*
 * Wraps a BD_Datagrid data object as a shape in the editor. LoadData casts and stores the object,
 * and RefreshItem copies its keys and wires change callbacks back into its GraphicLayer. Rendering
 * first calculates the item, then draws it into the DrawingContext. The draw routine hands back
 * the item's outline through a callback; that outline is kept in PreviewRectangleGeo and reused by
 * isMouseOverCheck. LoadData must run before any refresh, render or hit test, since each of them
 * reads DrawData.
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
    public class BD_DatagridEx : ShapeEx
    {
        /// <summary>
        /// After LoadData this is the same object as ObjectData.
        /// </summary>
        public BD_Datagrid DrawData;

        private RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();

        public BD_DatagridEx()
        {

        }

        public override void LoadData(EditorCommStruct m_DrawData)
        {
            // An argument that is not a BD_Datagrid makes this cast throw.
            this.ObjectData = this.DrawData = (BD_Datagrid)m_DrawData;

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
            this.EventGroupIDChanged = (e) =>
            {
                // The group key is written back only when it differs, so passing the current value
                // leaves the layer untouched.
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

            // In Normal view the item is drawn at the shape's own origin, while other views keep
            // the given offset. For example, (50,30,200,100) becomes (0,0,200,100) in Normal view
            // and stays unchanged otherwise.
            if (isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                rect = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            }
            else
            {
                rect = ShapeExSize;
            }

            /// 내부에서 도형 그림
            BD_DatagridCalCul(null, DrawData);
            var paint = new ItemPaintArgs(
                new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel, 1, 1)
                , gr, isPreviewDrawing, (gg) =>
                {
                    // When the callback runs, the first geometry becomes the hit-test outline. The
                    // transparent fill makes that area hit-testable for WPF without showing
                    // anything.
                    PreviewRectangleGeo = gg[0] as RectangleGeometry;

                    gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
                });

            BD_DatagridDraw(paint, rect, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as BD_Project });
            // The base drawing comes after the item, so it paints on top of it.
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }

        public override bool isMouseOverCheck(Point pt)
        {
            if (PreviewRectangleGeo.FillContains(pt))
            {
                return true;
            }

            // A pen 4 units thick matches points within 2 units of the outline. Only the pen's
            // thickness matters here, not its colour.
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
