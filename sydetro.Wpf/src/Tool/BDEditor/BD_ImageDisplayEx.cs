/*
 * Shows a BD_ImageDisplay in the editor as a ShapeEx. The data object enters through LoadData, and
 * RefreshItem mirrors its ObjectKey and GroupKey onto the shape. RefreshItem also installs
 * callbacks that send point and group changes back to the object's GraphicLayer. Each render
 * calculates and draws the item, capturing the outline the drawing reports. Mouse-over tests reuse
 * that captured outline before deferring to the base class.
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
    public class BD_ImageDisplayEx : ShapeEx
    {
        /// <summary>
        /// ObjectData refers to this same object, so edits made through either one are seen by the
        /// other.
        /// </summary>
        public BD_ImageDisplay DrawData;

        /// <summary>
        /// The render callback replaces this geometry; before the first render, hit tests run
        /// against the default-constructed one.
        /// </summary>
        private RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();

        public BD_ImageDisplayEx()
        {

        }

        public override void LoadData(EditorCommStruct m_DrawData)
        {
            this.ObjectData = this.DrawData = (BD_ImageDisplay)m_DrawData;

            RefreshItem();
        }

        override public void RefreshItem()
        {
            this.Key = DrawData.GraphicLayer.ObjectKey;
            this.GroupKey = DrawData.GraphicLayer.GroupKey;
            // Point changes raised by the base class are applied to this item's GraphicLayer, not
            // only to the shape.
            this.InternalPointChangeEvent = (e) =>
            {
                this.InternalPointChange(this.DrawData.GraphicLayer, e);
            };
            this.EventGroupIDChanged = (e) =>
            {
                if (this.DrawData.GraphicLayer.GroupKey != e)
                    this.DrawData.GraphicLayer.GroupKey = e;
            };

            // Queues a fresh render so that changed data is redrawn, then lets the base class
            // finish its own refresh.
            InvalidateVisual();

            base.RefreshItem();
        }

        protected override void OnRender(DrawingContext gr)
        {
            // WPF render passes always use the Normal view and the current render size.
            this.OnRenderDrawing(gr, ShapeExRenderSize, BDEditorViewTypes.Normal);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = BDEditorViewTypes.Normal)
        {
            Rect rect = new Rect();

            if (isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                rect = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            }
            else
            {
                rect = ShapeExSize;
            }

            /// 내부에서 도형 그림
            BD_ImageDisplayCalCul(null, DrawData);
            var paint = new ItemPaintArgs(
                new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel, 1, 1)
                , gr, isPreviewDrawing, (gg) =>
                {
                    PreviewRectangleGeo = gg[0] as RectangleGeometry;

                    gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
                });

            // Project is taken from the main form's "project" tag and is null when that tag holds
            // no BD_Project.
            BD_ImageDisplayDraw(paint, rect, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as BD_Project });
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }

        public override bool isMouseOverCheck(Point pt)
        {
            if (PreviewRectangleGeo.FillContains(pt))
            {
                return true;
            }

            if (PreviewRectangleGeo.StrokeContains(new Pen(DrawData.GraphicLayer.Background.FillColor.ToSolidColorBrush(), 4), pt))
            {
                return true;
            }

            // Only points that are neither inside the outline nor near its edge reach the base
            // check.
            return base.isMouseOverCheck(pt);
        }

        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }
}
