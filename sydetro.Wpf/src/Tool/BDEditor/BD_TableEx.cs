/*
 * Puts a table item on the editor canvas and lets the editor hit-test it. LoadData stores the data
 * and calls RefreshItem, which copies the keys into the shape, sets write-back callbacks and asks
 * for a repaint. Each render runs the table calculation with no paint arguments and without
 * raising isSampleData. It then calls the draw routine with a callback that keeps the first
 * rectangle returned. isMouseOverCheck later tests that kept rectangle against the mouse point.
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
    /// 繪圖- 表格
    /// </summary>
    public class BD_TableEx : ShapeEx
    { 
        /// <summary>
        /// Typed view of the object also stored in ObjectData, and read by every other method, so
        /// LoadData must run first.
        /// </summary>
        public BD_Table DrawData;//畫圖資料
        /// <summary>
        /// Empty until the first render, so hit tests before it miss.
        /// </summary>
        RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();
        public BD_TableEx()
        {
        }

        public override void LoadData(EditorCommStruct m_DrawData)
        {
            // The direct cast throws on another item type. A null fails in RefreshItem.
            ObjectData = DrawData = (BD_Table)m_DrawData;
            RefreshItem();
        }

        /// <summary>
        /// 更新顯示
        /// </summary>
        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;

            //內部陸振 傳換設定 到 外部
            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            //隸屬群組 對應 設定
            EventGroupIDChanged = (e) => { if(DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e; };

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
            // (0,0,200,100). Other view types pass it through.
            if (isPreviewDrawing == 0) rt = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height); else rt = ShapeExSize;

            //計算
            BD_TableCalCul(null, DrawData);
            //ItemPaintArgs args, Rect ShapeExSize, BD_Table DrawData, BDEditorData EditData
            ItemPaintArgs Paintargs = new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) =>
            {
                PreviewRectangleGeo = (RectangleGeometry)gg[0];
                // The transparent fill keeps the table area hit-testable without painting
                // anything.
                gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
            });
            //取得最外層的圖面大小(因為 外層可能使用縮放)
            Rect rtgraphic = rt;
            //資料
            BD_Table dateTimeData = DrawData;
            //設定檔
            BDEditorData EditData = new BDEditorData();
            // Project is null when the tag is not a BD_Project.
            EditData.Project = Frmmain.GetTag("project") as BD_Project;

            BD_TableDraw(Paintargs, rtgraphic, dateTimeData, EditData);

            // Base drawing comes last, over the table.
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }
        /// <summary>
        /// 判斷 是否在範圍內
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public override bool isMouseOverCheck(Point pt)
        {
            // The fill is tested first, then a 4-wide band around the border, reaching 2 units
            // either side. The base check covers everything else.
            if (PreviewRectangleGeo.FillContains(pt)) return true;
            else
            if (PreviewRectangleGeo.StrokeContains(new Pen(DrawData.GraphicLayer.Background.FillColor.ToSolidColorBrush(), 4), pt)) return true;
            else
                return base.isMouseOverCheck(pt);
        }

        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }
}
