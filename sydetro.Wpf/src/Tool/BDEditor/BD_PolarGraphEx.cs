/*
 * Hosts a BD_PolarGraph record as an editor shape. Loading the record runs RefreshItem, which
 * copies the layer's object and group keys and ties point and group changes back to that layer.
 * RefreshItem then invalidates, so WPF calls OnRender. Rendering marks the record as sample data,
 * calculates and draws it via System_Drawing, and keeps the first geometry from the draw callback
 * as the hit area.
 */
using HelixToolkit.Wpf;
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
    public class BD_PolarGraphEx : ShapeEx
    {
        public BD_PolarGraph DrawData;
        RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();

        public BD_PolarGraphEx()
        {

        }


        public override void LoadData(EditorCommStruct m_DrawData)
        {
            // A null argument passes the cast, but RefreshItem then dereferences
            // DrawData.GraphicLayer and throws.
            ObjectData = DrawData = (BD_PolarGraph)m_DrawData;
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
            // InvalidateVisual only schedules a new OnRender; no drawing happens inside this call.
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
            // Raised before the calculation and lowered after the draw call, so both steps run in
            // sample-data mode.
            DrawData.isSampleData = true; //미리보기 설정
            System_Drawing.BD_PolarGraphCalCul(null, DrawData); //계산
            System_Drawing.BD_PolarGraphDraw(new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) => {
                // The callback expects the first element to be a RectangleGeometry; the cast
                // throws otherwise.
                PreviewRectangleGeo = (RectangleGeometry)gg[0];
                gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
            }), Draw_Rect, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as sydetro.Type.BD_Project });
            DrawData.isSampleData = false; //미리보기 설정
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }



        public override bool isMouseOverCheck(Point pt)
        {
            // Outside the fill and the 4-unit edge stroke, the base class check decides.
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
