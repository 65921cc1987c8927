/*
 * Presents a BD_PannelGraph record as an editor shape that draws itself and answers hit tests.
 * LoadData casts and stores the record, and RefreshItem copies its keys and wires handlers that
 * update DrawData.GraphicLayer. Each render flags the record as sample data, then runs the
 * System_Drawing calculation and the draw call. The draw call's callback hands back the rectangle
 * geometry that isMouseOverCheck tests against.
 */
using HelixToolkit.Wpf;
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
    public class BD_PannelGraphEx : ShapeEx
    {
        public BD_PannelGraph DrawData;
        /// <summary>
        /// Starts non-null so a hit test before the first render does not dereference null; each
        /// draw callback replaces it.
        /// </summary>
        RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();

        public BD_PannelGraphEx()
        {

        }


        public override void LoadData(EditorCommStruct m_DrawData)
        {
            // The explicit cast throws InvalidCastException for any other record type.
            ObjectData = DrawData = (BD_PannelGraph)m_DrawData;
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
            // Normal view draws in local coordinates, so a rect at (50,30) sized 200x100 becomes
            // (0,0,200,100); other view types keep the offset.
            if (isPreviewDrawing == BDEditorViewTypes.Normal)
                Draw_Rect = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else
                Draw_Rect = ShapeExSize;
            DrawData.isSampleData = true; //미리보기 설정
            System_Drawing.BD_PannelGraphCalCul(null, DrawData); //계산
            System_Drawing.BD_PannelGraphDraw(new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) => {
                PreviewRectangleGeo = (RectangleGeometry)gg[0];
                gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
            }), Draw_Rect, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as sydetro.Type.BD_Project });
            DrawData.isSampleData = false; //미리보기 설정
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }


        public override bool isMouseOverCheck(Point pt)
        {
            // Fill is tested first, then a 4-unit-wide stroke centred on the edge; the pen's brush
            // plays no part in StrokeContains, only its thickness.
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
