/*
 * Wraps a BD_SingleWireDrawing record as a shape on the editor surface. LoadData stores the
 * record, and RefreshItem syncs its object and group keys and routes point and group changes back
 * into its GraphicLayer. Rendering calculates and draws it via System_Drawing, keeping the
 * callback's rectangle for the hit test in isMouseOverCheck.
 */
using HelixToolkit.Wpf;
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
    public class BD_SingleWireDrawingEx : ShapeEx
    {
        public BD_SingleWireDrawing DrawData;
        /// <summary>
        /// Non-null from construction, so hit tests before any render still work; replaced on each
        /// draw.
        /// </summary>
        RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();

        public BD_SingleWireDrawingEx()
        {

        }


        public override void LoadData(EditorCommStruct m_DrawData)
        {
            ObjectData = DrawData = (BD_SingleWireDrawing)m_DrawData;
            RefreshItem();
        }

        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            // Point changes go to InternalPointChange with this record's GraphicLayer as the
            // target.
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
            if (isPreviewDrawing == BDEditorViewTypes.Normal)
                Draw_Rect = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else
                Draw_Rect = ShapeExSize;
            // isSampleData is not touched here, so the calculation runs on the record as stored.
            System_Drawing.BD_SingleWireDrawingCalCul(null, DrawData); //계산
            System_Drawing.BD_SingleWireDrawingDraw(new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) => {
                PreviewRectangleGeo = (RectangleGeometry)gg[0];
                // Drawn with a transparent fill and no pen: invisible, yet the rectangle counts
                // for WPF hit testing.
                gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
            }), Draw_Rect, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as sydetro.Type.BD_Project });
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }


        public override bool isMouseOverCheck(Point pt)
        {
            // A point inside the rectangle hits at once; otherwise a 4-unit-wide stroke along its
            // edge is tried before the base check.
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
