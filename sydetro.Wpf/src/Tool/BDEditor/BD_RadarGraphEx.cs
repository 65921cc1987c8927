/*
 * Draws a BD_RadarGraph record inside the editor and decides whether the mouse is over it. The
 * record arrives through LoadData and becomes DrawData and ObjectData. RefreshItem mirrors its
 * keys and hooks change handlers to its GraphicLayer. OnRender passes ShapeExRenderSize to
 * OnRenderDrawing, which runs calculation, then drawing through System_Drawing, and finally the
 * base drawing.
 */
using HelixToolkit.Wpf;
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
    public class BD_RadarGraphEx : ShapeEx
    {
        public BD_RadarGraph DrawData;
        /// <summary>
        /// Holds the geometry last reported by the draw callback and is what isMouseOverCheck
        /// tests.
        /// </summary>
        RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();

        public BD_RadarGraphEx()
        {

        }


        public override void LoadData(EditorCommStruct m_DrawData)
        {
            ObjectData = DrawData = (BD_RadarGraph)m_DrawData;
            RefreshItem();
        }

        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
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
            // Normal gives a rect at the origin with only the size, e.g. (10,20,80,40) becomes
            // (0,0,80,40); preview types use the rect unchanged.
            if (isPreviewDrawing == BDEditorViewTypes.Normal)
                Draw_Rect = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else
                Draw_Rect = ShapeExSize;

            // Raised before the calculation so both the calculation and the drawing see
            // sample-data mode.
            DrawData.isSampleData = true; //미리보기 설정
            System_Drawing.BD_RadarGraphCalCul(null, DrawData); //계산
            System_Drawing.BD_RadarGraphDraw(new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) => {
                // Overwritten on every render, so the hit area follows the latest drawn layout.
                PreviewRectangleGeo = (RectangleGeometry)gg[0];
                gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
            }), Draw_Rect, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as sydetro.Type.BD_Project });
            DrawData.isSampleData = false; //미리보기 설정
            // Called last, so whatever the base class draws lands on top of the graph.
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
