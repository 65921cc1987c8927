/*
 * Puts an open line segment on the editor canvas and lets the editor hit-test it. LoadData stores
 * the data and calls RefreshItem, which copies the keys and angle into the shape, sets callbacks
 * that write group and angle changes back, and asks for a repaint. Each render calls the line draw
 * routine with a callback that keeps the returned line and its start and end point groups. When
 * the line is thinner than OutlineSelectRange, the callback also draws a wider invisible halo.
 * isMouseOverCheck tests the line, the end points and that halo, in that order.
 */
using static sydetro.Type.System_Drawing;
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media.Media3D;

namespace sydetro.Wpf.Tool.BDEditor
{
    /// <summary>
    /// 繪圖- 開放線段
    /// </summary>
    public class BD_DrawLineEx : ShapeEx
    {
        /// <summary>
        /// Typed view of the object also stored in ObjectData, and read by every other method, so
        /// LoadData must run first.
        /// </summary>
        public BD_DrawLine DrawData;//畫圖資料
        /// <summary>
        /// Empty geometries until the first render, so hit tests before it miss instead of failing.
        /// </summary>
        LineGeometry PreviewLineGeo = new LineGeometry();
        //矩邊線
        LineGeometry GeoRectout = null;

        GeometryGroup StartPointgeoGr = new GeometryGroup();
        GeometryGroup EndPointgeoGr = new GeometryGroup();
        public BD_DrawLineEx()
        {
        }

        public override void LoadData(EditorCommStruct m_DrawData)
        {
            // The direct cast throws on another item type. A null fails in RefreshItem.
            ObjectData = DrawData = (BD_DrawLine)m_DrawData;
            RefreshItem();
        }

        /// <summary>
        /// 更新顯示
        /// </summary>
        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            // Lines also carry an angle. EventAngleChanged below writes it back every time it
            // fires, with no equality check, unlike the group key.
            Angle = DrawData.GraphicLayer.Angle;

            //內部陸振 傳換設定 到 外部
            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            //隸屬群組 對應 設定
            EventGroupIDChanged = (e) => { if(DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e; };
            //角度設定
            EventAngleChanged = (e) => { DrawData.GraphicLayer.Angle = e; };

            // Each refresh replaces the callbacks and asks WPF for a new OnRender pass.
            this.InvalidateVisual();
            base.RefreshItem();
        }
        /// <summary>
        ///內部畫圖 
        /// </summary>
        /// <param name="gr"></param>
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

       
        /// <summary>
        /// 傳入的是最外層的圖寬與高
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="ShapeExSize"></param>
        /// <param name="isPreviewDrawing"></param>
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = 0)
        {
            //ItemPaintArgs args, Rect ShapeExSize, BD_DrawLine DrawData, BDEditorData EditData
            ItemPaintArgs Paintargs = new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) =>
            {
                // Slot 0 of the returned list is the line; slots 1 and 2 are the start and end
                // point groups.
                PreviewLineGeo = (LineGeometry)gg[0];

                StartPointgeoGr = (GeometryGroup)gg[1];
                EndPointgeoGr = (GeometryGroup)gg[2];


                // A halo is added only for thin lines. For example, with a thickness of 2 and a
                // range of 6, the invisible pen is 8 wide, so clicks up to 4 units off the center
                // line still count.
                if (DrawData.GraphicLayer.FigureLine.LineThickness < OutlineSelectRange)
                {
                    if (PreviewLineGeo != null)
                    {
                        // GeoRectout copies only the end points. It is set only here and never
                        // cleared, so it keeps the line from the last render in which the line was
                        // thin.
                        GeoRectout = new LineGeometry();
                        GeoRectout.StartPoint = PreviewLineGeo.StartPoint;
                        GeoRectout.EndPoint = PreviewLineGeo.EndPoint;
                        // The pen is transparent, so the halo is invisible but still hit-testable.
                        gr.DrawGeometry(null, new Pen(Brushes.Transparent, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), GeoRectout);
                    }
                }
            });
            //取得最外層的圖面大小(因為 外層可能使用縮放)
            Rect rtgraphic = ShapeExSize;
            //資料
            BD_DrawLine DrawLineData = DrawData;
            //設定檔
            BDEditorData EditData = new BDEditorData();
            // Project is null when the tag is not a BD_Project.
            EditData.Project = Frmmain.GetTag("project") as BD_Project;

            // Unlike most items, the line gets ShapeExSize unchanged, keeping its position in
            // every view type.
            BD_DrawLineDraw(Paintargs, rtgraphic, DrawLineData, EditData);
           
            // Base drawing is painted last, on top of the line.
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }
        /// <summary>
        /// 判斷 是否在範圍內
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public override bool isMouseOverCheck(Point pt)
        {
            // The order is: the line itself, then its stroke at the drawn thickness, then the
            // start and end point markers, then the halo, then the base check.
            if (PreviewLineGeo.FillContains(pt)) return true;
            else
            if (PreviewLineGeo.StrokeContains(new Pen(null, DrawData.GraphicLayer.FigureLine.LineThickness), pt)) return true;
            else
            if (StartPointgeoGr.FillContains(pt)) return true;
            else
            if (EndPointgeoGr.FillContains(pt)) return true;
            else
            {
                if (GeoRectout != null)
                {
                    // The halo is tested with the same widened thickness it was drawn with.
                    if (GeoRectout.StrokeContains(new Pen(null, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), pt)) return true;
                }
                return base.isMouseOverCheck(pt);
            }
        }

        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }
}
