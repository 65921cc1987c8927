/*
 * Puts a date and time item on the editor canvas and lets the editor hit-test it. LoadData stores
 * the data and calls RefreshItem, which copies the keys into the shape, sets write-back callbacks
 * and asks for a repaint. Each render first runs the date-time calculation with no paint
 * arguments. It then builds paint arguments whose callback keeps the first rectangle returned, and
 * runs the draw routine. isMouseOverCheck later tests that kept rectangle against the mouse point.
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
    /// 繪圖- 日期 時間
    /// </summary>
    public class BD_DateTimeEx : ShapeEx
    { 
        /// <summary>
        /// Typed view of the object also stored in ObjectData, and read by every other method, so
        /// LoadData comes first.
        /// </summary>
        public BD_DateTime DrawData;//畫圖資料
        /// <summary>
        /// An empty rectangle until the first render, so early hit tests simply miss.
        /// </summary>
        RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();
        public BD_DateTimeEx()
        {
        }

        public override void LoadData(EditorCommStruct m_DrawData)
        {
            // The direct cast throws on another item type. A null gets through here but fails in
            // RefreshItem.
            ObjectData = DrawData = (BD_DateTime)m_DrawData;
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
            EventGroupIDChanged = (e) => { if (DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e; };

            // The callbacks set above replace any from an earlier refresh and read DrawData when
            // they fire. InvalidateVisual schedules OnRender with the new values.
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
            // Default view: keep only the size at the origin, for example (50,30,200,100) becomes
            // (0,0,200,100). Other view types keep the given position.
            if (isPreviewDrawing == 0) rt = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height); else rt = ShapeExSize;

            //計算
            DrawData.isSampleData = true;
            // isSampleData is raised before the calculation, and it is cleared only after the draw
            // below. The calculation gets null instead of paint arguments, so it runs before they
            // exist.
            BD_DateTimeCalCul(null, DrawData);
            //ItemPaintArgs args, Rect ShapeExSize, BD_DateTime DrawData, BDEditorData EditData
            ItemPaintArgs Paintargs = new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) =>
            {
                PreviewRectangleGeo = (RectangleGeometry)gg[0];
                // The transparent fill draws nothing visible but keeps the area hit-testable by
                // WPF.
                gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
            });
            //取得最外層的圖面大小(因為 外層可能使用縮放)
            Rect rtgraphic = rt;
            //資料
            BD_DateTime dateTimeData = DrawData;
            //設定檔
            BDEditorData EditData = new BDEditorData();
            // Project is null when the tag is not a BD_Project.
            EditData.Project = Frmmain.GetTag("project") as BD_Project;

            BD_DateTimeDraw(Paintargs, rtgraphic, dateTimeData, EditData);
            DrawData.isSampleData = false;

            // Base drawing comes last and lands on top of the item.
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }
        /// <summary>
        /// 判斷 是否在範圍內
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public override bool isMouseOverCheck(Point pt)
        {
            // The fill is checked first. Then a border band 4 wide, reaching 2 units either side,
            // is checked; only the pen thickness matters to StrokeContains. The base check covers
            // everything else.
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
