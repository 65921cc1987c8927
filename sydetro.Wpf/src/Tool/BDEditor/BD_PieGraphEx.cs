/*
 * Turns a BD_PieGraph record into a self-drawing, hit-testable shape for the editor. LoadData puts
 * the record in both DrawData and the base ObjectData, then calls RefreshItem, which syncs the
 * keys and installs callbacks. OnRenderDrawing computes and draws through System_Drawing and keeps
 * the geometry returned by the draw callback for isMouseOverCheck; GetDrawData hands DrawData
 * back.
 */
using HelixToolkit.Wpf;
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
    public class BD_PieGraphEx : ShapeEx
    {
        public BD_PieGraph DrawData;
        RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();

        public BD_PieGraphEx()
        {

        }


        public override void LoadData(EditorCommStruct m_DrawData)
        {
            ObjectData = DrawData = (BD_PieGraph)m_DrawData;
            RefreshItem();
        }

        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            // Both handlers read DrawData when invoked, so a later LoadData takes effect without
            // rewiring them.
            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            EventGroupIDChanged = (e) =>
            {
                // Writes only on a real change, so an unchanged group key is not reassigned.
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
            // The flag is raised around calculation and drawing only, and lowered straight after
            // the draw call.
            DrawData.isSampleData = true; //미리보기 설정
            System_Drawing.BD_PieGraphCalCul(null, DrawData); //계산
            System_Drawing.BD_PieGraphDraw(new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) => {
                PreviewRectangleGeo = (RectangleGeometry)gg[0];
                // A transparent brush, unlike a null one, makes the filled area hit-testable in
                // WPF; with no pen, nothing visible is drawn.
                gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
            }), Draw_Rect, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as sydetro.Type.BD_Project });
            DrawData.isSampleData = false; //미리보기 설정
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
