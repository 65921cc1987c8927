/*
 * Puts a multi-segment line on the editor canvas and lets the editor hit-test it. LoadData stores
 * the data and calls RefreshItem, which copies the keys and angle into the shape, sets callbacks
 * that write group and angle changes back, and asks for a repaint. Each render calls the
 * multi-line draw routine with a callback. The callback keeps the returned path and its start and
 * end point groups, switches them to nonzero filling, and draws an invisible wider copy of the
 * path when the line is thin. isMouseOverCheck tests the path stroke, that copy and the end
 * points, skipping any that are null.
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
    /// 繪圖- 線段
    /// </summary>
    public class BD_DrawMultiLineEx : ShapeEx
    { 
        /// <summary>
        /// Typed view of the object also stored in ObjectData, and read by every other method, so
        /// LoadData must run first.
        /// </summary>
        public BD_DrawMultiLine DrawData;//畫圖資料
        /// <summary>
        /// Starts as an empty path and can later hold null if the draw routine returns none, so
        /// every hit test checks for null first.
        /// </summary>
        PathGeometry MultilineGeometry = new PathGeometry();
        //矩邊線
        PathGeometry GeoRectout = new PathGeometry();

        GeometryGroup MultilineStartPointgeoGr = new GeometryGroup();
        GeometryGroup MultilineEndPointgeoGr = new GeometryGroup();

        public BD_DrawMultiLineEx()
        {
        }

        public override void LoadData(EditorCommStruct m_DrawData)
        {
            // The direct cast throws on another item type. A null fails in RefreshItem.
            ObjectData = DrawData = (BD_DrawMultiLine)m_DrawData;
            RefreshItem();
        }

        /// <summary>
        /// 更新顯示
        /// </summary>
        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            // The angle is copied in here and written back by EventAngleChanged unconditionally.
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
            if (isPreviewDrawing == 0) rt = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height); else rt = ShapeExSize;
            //ItemPaintArgs args, Rect ShapeExSize, BD_DrawMultiLine DrawData, BDEditorData EditData
            ItemPaintArgs Paintargs = new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) =>
            {
                // Slot 0 of the returned list is the path; slots 1 and 2 are the start and end
                // point groups.
                MultilineGeometry = (PathGeometry)gg[0];
                // With nonzero filling, areas where segments overlap stay inside the shape instead
                // of turning into holes as they would with even-odd.
                if (MultilineGeometry != null) MultilineGeometry.FillRule = FillRule.Nonzero;
                // The halo is made only for lines thinner than OutlineSelectRange. With a
                // thickness of 2 and a range of 6, the halo pen is 8 wide.
                if (DrawData.GraphicLayer.FigureLine.LineThickness < OutlineSelectRange)
                {
                    if (MultilineGeometry != null)
                    {
                        // The halo is a deep copy of the path, so it is a separate object from
                        // MultilineGeometry. It is left as it is when a later render skips this
                        // branch.
                        GeoRectout = MultilineGeometry.Clone();
                        // The transparent pen makes the halo invisible but still hit-testable.
                        gr.DrawGeometry(null, new Pen(Brushes.Transparent, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), GeoRectout);
                    }
                }

                // Each point group is null-checked before its fill rule is set, because a slot may
                // come back empty.
                MultilineStartPointgeoGr = (GeometryGroup)gg[1];
                if (MultilineStartPointgeoGr != null) MultilineStartPointgeoGr.FillRule = FillRule.Nonzero;
                MultilineEndPointgeoGr = (GeometryGroup)gg[2];
                if (MultilineEndPointgeoGr != null) MultilineEndPointgeoGr.FillRule = FillRule.Nonzero;
            });
            //取得最外層的圖面大小(因為 外層可能使用縮放)
            Rect rtgraphic = ShapeExSize;
            //資料
            BD_DrawMultiLine DrawMultiLineData = DrawData;
            //設定檔
            BDEditorData EditData = new BDEditorData();
            // Project is null when the tag is not a BD_Project.
            EditData.Project = Frmmain.GetTag("project") as BD_Project;

            // The draw routine gets ShapeExSize as passed, not the origin-based rectangle worked
            // out above.
            BD_DrawMultiLineDraw(Paintargs, rtgraphic, DrawMultiLineData, EditData);

            // Base drawing is painted last, on top of the lines.
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }
        /// <summary>
        /// 判斷 是否在範圍內
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public override bool isMouseOverCheck(Point pt)
        {
            if (MultilineGeometry != null)
            {
                // The path is tested only as a stroke at the drawn thickness, not as a filled
                // area.
                if (MultilineGeometry.StrokeContains(new Pen(Brushes.Black, DrawData.GraphicLayer.FigureLine.LineThickness), pt)) return true;
            }
            if (GeoRectout != null)
            {
                // GeoRectout starts as an empty path, so this test finds nothing until a thin line
                // has been rendered.
                if (GeoRectout.StrokeContains(new Pen(null, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), pt)) return true;
            }
            if (MultilineStartPointgeoGr != null)
            {
                if (MultilineStartPointgeoGr.FillContains(pt)) return true;
            }
            if (MultilineEndPointgeoGr != null)
            {
                if (MultilineEndPointgeoGr.FillContains(pt)) return true;
            }
            // When none of the geometries match, the base check decides.
            return base.isMouseOverCheck(pt);
        }

        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }
}
