/*
 * Binds a BD_TimeBaseGraph record to an editor shape that renders and hit-tests it. RefreshItem,
 * run from LoadData, takes the object and group keys from the record's GraphicLayer, wires
 * handlers that update that layer and invalidates the visual. Each render wraps calculation and
 * drawing in sample-data mode and stores the rectangle that the draw callback returns.
 */
using HelixToolkit.Wpf;
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
    public class BD_TimeBaseGraphEx : ShapeEx
    {
        public BD_TimeBaseGraph DrawData;
        /// <summary>
        /// Initialized so isMouseOverCheck never sees null before the first draw; each draw
        /// callback replaces it.
        /// </summary>
        RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();

        public BD_TimeBaseGraphEx()
        {

        }


        public override void LoadData(EditorCommStruct m_DrawData)
        {
            ObjectData = DrawData = (BD_TimeBaseGraph)m_DrawData;
            RefreshItem();
        }

        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            EventGroupIDChanged = (e) =>
            {
                // Assigns only when the key differs, leaving an equal key untouched.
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

            // The flag is set just for this calculation and draw and cleared right after.
            DrawData.isSampleData = true; //미리보기 설정
            System_Drawing.BD_TimeBaseGraphCalCul(null, DrawData); //계산
            System_Drawing.BD_TimeBaseGraphDraw(new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) => {
                PreviewRectangleGeo = (RectangleGeometry)gg[0];
                // Transparent fill keeps the shape invisible but hit-testable in WPF.
                gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
            }), Draw_Rect, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as sydetro.Type.BD_Project });
            DrawData.isSampleData = false; //미리보기 설정
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }



        public override bool isMouseOverCheck(Point pt)
        {
            // Inside the fill returns true; if not, a 4-unit stroke along the edge is tried; if
            // neither hits, the base class decides.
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
