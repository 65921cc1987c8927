/*
 * Makes a BD_SpectrumGraph record editable as a shape that draws the graph and reports mouse-over.
 * LoadData casts the record, and RefreshItem refreshes keys and handlers and requests a redraw.
 * OnRenderDrawing sets sample-data mode, calculates, and draws through System_Drawing with a
 * callback that stores the hit geometry. It then clears the mode and lets the base class draw
 * last.
 */
using HelixToolkit.Wpf;
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
    public class BD_SpectrumGraphEx : ShapeEx
    {
        public BD_SpectrumGraph DrawData;
        RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();

        public BD_SpectrumGraphEx()
        {

        }


        public override void LoadData(EditorCommStruct m_DrawData)
        {
            // Casting throws InvalidCastException if the record is not a BD_SpectrumGraph.
            ObjectData = DrawData = (BD_SpectrumGraph)m_DrawData;
            RefreshItem();
        }

        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            EventGroupIDChanged = (e) =>
            {
                // The comparison skips the write when the incoming group key equals the current
                // one.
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
            // Normal view uses local coordinates from the origin; for example a rect (5,5,120,60)
            // becomes (0,0,120,60), while other view types draw at (5,5).
            if (isPreviewDrawing == BDEditorViewTypes.Normal)
                Draw_Rect = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else
                Draw_Rect = ShapeExSize;

            DrawData.isSampleData = true; //미리보기 설정
            System_Drawing.BD_SpectrumGraphCalCul(null, DrawData); //계산
            System_Drawing.BD_SpectrumGraphDraw(new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) => {
                PreviewRectangleGeo = (RectangleGeometry)gg[0];
                gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
            }), Draw_Rect, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as sydetro.Type.BD_Project });
            DrawData.isSampleData = false; //미리보기 설정
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }




        public override bool isMouseOverCheck(Point pt)
        {
            // The pen's colour has no effect on StrokeContains; only the 4-unit thickness sets how
            // wide the band around the edge is.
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
