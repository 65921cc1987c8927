/*
 * Shows a point bar object as an editable shape. LoadData stores the data and refreshes the
 * shape's keys and handlers. Every render recomputes the bar, draws it with sample data on, and
 * saves the rectangle the draw step reports for mouse hit tests. The project passed to drawing is
 * looked up from the main form's "project" tag at each render, and is null if that tag is not a
 * BD_Project.
 */
using sydetro.Type;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
    public class BD_PointBarEx : ShapeEx
    {
        public BD_PointBar DrawData;
        RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();
        public BD_PointBarEx() : base()
        {
        }
        public override void LoadData(EditorCommStruct m_DrawData)
        {
            ObjectData = DrawData = (BD_PointBar)m_DrawData;
            RefreshItem();
        }
        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            // The handler reads DrawData when it fires, so it follows whatever object LoadData
            // stored last.
            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            EventGroupIDChanged = (e) => {
                if (DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e;
            };
            // Schedules a new OnRender so the refreshed data is drawn.
            InvalidateVisual();
            base.RefreshItem();
        }
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = BDEditorViewTypes.Editor)
        {
            Rect m_Bound = new Rect();
            if (isPreviewDrawing == BDEditorViewTypes.Editor)
                m_Bound = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else m_Bound = ShapeExSize;
            DrawData.isSampleData = true;
            System_Drawing.BD_PointBarCalCul(null, DrawData);
            System_Drawing.BD_PointBarDraw(
            new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel)
            , gr
            , isPreviewDrawing
            , (gg) =>
            {
                PreviewRectangleGeo = (RectangleGeometry)gg[0];
                gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
            }),
            m_Bound,
            DrawData
            , new BDEditorData() { Project = Frmmain.GetTag("project") as BD_Project });
            DrawData.isSampleData = false;
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }
        public override bool isMouseOverCheck(Point pt)
        {
            // Hits inside the reported rectangle count first, then points within 2 units of its
            // edge; otherwise the base shape decides.
            if (PreviewRectangleGeo.FillContains(pt)) return true;
            else if (PreviewRectangleGeo.StrokeContains(new Pen(DrawData.GraphicLayer.Background.FillColor.ToSolidColorBrush(0), 4), pt)) return true;
            else return base.isMouseOverCheck(pt);
        }
        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }
}
