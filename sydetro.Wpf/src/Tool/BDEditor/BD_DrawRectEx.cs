/*
 * Puts a rectangle on the editor canvas and lets the editor hit-test it. LoadData stores the data
 * and calls RefreshItem, which copies the keys and angle into the shape, sets callbacks that write
 * group and angle changes back, and asks for a repaint. Each render calls the rectangle draw
 * routine with a callback. The callback keeps the returned fill and outline rectangles, and draws
 * an invisible wider border when the outline is thin. isMouseOverCheck tests the fill, the outline
 * and that wider border.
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
    /// 繪圖- 矩型
    /// </summary>
    public class BD_DrawRectEx : ShapeEx
    { 
        /// <summary>
        /// Typed view of the object also stored in ObjectData, and read by every other method, so
        /// LoadData must run first.
        /// </summary>
        public BD_DrawRect DrawData;//畫圖資料
        /// <summary>
        /// Body and outline geometries start empty, so hit tests before the first render miss.
        /// </summary>
        RectangleGeometry RoundGeo=new RectangleGeometry();
        RectangleGeometry RoundGeoOutLine = new RectangleGeometry();
        //矩邊線
        RectangleGeometry GeoRectout = null;

        public BD_DrawRectEx()
        {
        }

        public override void LoadData(EditorCommStruct m_DrawData)
        {
            // The direct cast throws on another item type. A null fails in RefreshItem.
            ObjectData = DrawData = (BD_DrawRect)m_DrawData;
            RefreshItem();
        }

        /// <summary>
        /// 更新顯示
        /// </summary>
        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            // The angle is copied in and written back unconditionally by EventAngleChanged.
            Angle = DrawData.GraphicLayer.Angle;

            //內部陸振 傳換設定 到 外部
            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            //隸屬群組 對應 設定
            EventGroupIDChanged = (e) => { if(DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e; };
            //角度設定
            EventAngleChanged = (e) => { DrawData.GraphicLayer.Angle = e; };

            // Each refresh replaces the callbacks and asks WPF to call OnRender again.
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
            //內元件 實際畫圖寬與高 重新定義
            Rect rt = new Rect();
            // Default view: the rectangle is moved to the origin, so (50,30,200,100) becomes
            // (0,0,200,100). Other view types keep their position.
            if (isPreviewDrawing == 0) rt = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height); else rt = ShapeExSize;
            //ItemPaintArgs args, Rect ShapeExSize, BD_DrawRect DrawData, BDEditorData EditData
            ItemPaintArgs Paintargs = new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) =>
            {
                // With fewer than two geometries the callback does nothing, and the geometries
                // from the last render stay in place.
                if (gg.Count >= 2)
                {
                    // A null slot also keeps the previous geometry instead of clearing it. Slot 0
                    // is the body and slot 1 is the outline.
                    if (gg[0] != null)
                        RoundGeo = (RectangleGeometry)gg[0];
                    if (gg[1] != null) 
                        RoundGeoOutLine = (RectangleGeometry)gg[1];

                    // Thin outlines get a wider halo. With a thickness of 1 and a range of 6, the
                    // halo pen is 7 wide, 3.5 units to each side of the edge.
                    if (DrawData.GraphicLayer.OutLine.LineThickness < OutlineSelectRange)
                    {
                        
                        if (RoundGeoOutLine != null)
                        {
                            GeoRectout = new RectangleGeometry();
                            // Only Rect is copied, so the halo follows the outline's bounds with
                            // square corners.
                            GeoRectout.Rect = RoundGeoOutLine.Rect;
                            // The transparent pen keeps the halo invisible but hit-testable.
                            gr.DrawGeometry(null, new Pen(Brushes.Transparent, DrawData.GraphicLayer.OutLine.LineThickness + OutlineSelectRange), GeoRectout);
                        }
                    }
                }
            });
            //取得最外層的圖面大小(因為 外層可能使用縮放)
            Rect rtgraphic = rt;
            //資料
            BD_DrawRect DrawRoundData = DrawData;
            //設定檔
            BDEditorData EditData = new BDEditorData();
            // Project is null when the tag is not a BD_Project.
            EditData.Project = Frmmain.GetTag("project") as BD_Project;

            BD_DrawRectDraw(Paintargs, rtgraphic, DrawRoundData, EditData);

            // Base drawing is painted last, on top of the rectangle.
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }
        /// <summary>
        /// 判斷 是否在範圍內
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public override bool isMouseOverCheck(Point pt)
        {
            if (RoundGeo != null)
            {
                // A point inside the body counts even where the fill is transparent.
                if (RoundGeo.FillContains(pt)) return true;
            }
            if (RoundGeoOutLine != null)
            {
                // The outline is tested at its drawn thickness, using OutLine rather than the
                // FigureLine used by the line items.
                if (RoundGeoOutLine.StrokeContains(new Pen(Brushes.Black, DrawData.GraphicLayer.OutLine.LineThickness), pt)) return true;
            }
            if (GeoRectout != null)
            {
                // GeoRectout is set only while the outline is thin and is never cleared, so it
                // keeps the bounds from the last such render.
                if (GeoRectout.StrokeContains(new Pen(null, DrawData.GraphicLayer.OutLine.LineThickness + OutlineSelectRange), pt)) return true;
            }
            return base.isMouseOverCheck(pt);
        }

        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }
}
