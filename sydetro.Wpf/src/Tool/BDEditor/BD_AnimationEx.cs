/*
 * Puts an animation item on the editor canvas and lets the editor hit-test it. LoadData stores the
 * item's data and calls RefreshItem. RefreshItem copies the keys into the shape, sets callbacks
 * that write shape changes back into the data, and asks for a repaint. Each render builds paint
 * arguments whose callback keeps the first geometry returned. It then runs the animation
 * calculation and draw routines. isMouseOverCheck later tests that kept rectangle against the
 * mouse point.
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
    /// 繪圖- 動畫
    /// </summary>
    public class BD_AnimationEx : ShapeEx
    { 
        /// <summary>
        /// Typed view of the object also stored in ObjectData. The other methods read it, so
        /// LoadData has to run before them.
        /// </summary>
        public BD_Animation DrawData;//畫圖資料
        /// <summary>
        /// Starts as an empty rectangle, so a hit test before the first render finds nothing
        /// instead of failing on null.
        /// </summary>
        RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();
        public BD_AnimationEx()
        {
        }

        public override void LoadData(EditorCommStruct m_DrawData)
        {
            // The direct cast throws when the data is another item type. A null passes the cast
            // but then fails in RefreshItem when GraphicLayer is read.
            ObjectData = DrawData = (BD_Animation)m_DrawData;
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

            // The callbacks above are assigned, not added, so each refresh replaces the earlier
            // ones. They read DrawData only when they fire, so they follow data swapped in by a
            // later LoadData. InvalidateVisual makes WPF call OnRender again with the new values.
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
            // In the default view only the size is kept and the rectangle moves to the origin:
            // (50,30,200,100) becomes (0,0,200,100). Other view types pass the rectangle through
            // unchanged.
            if (isPreviewDrawing == 0) rt = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height); else rt = ShapeExSize;
            //ItemPaintArgs args, Rect ShapeExSize, BD_Animation DrawData, BDEditorData EditData
            ItemPaintArgs Paintargs = new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, (gg) =>
            {
                PreviewRectangleGeo = (RectangleGeometry)gg[0];
                // A transparent fill, unlike a null brush, paints nothing but still lets WPF hit
                // testing see the area.
                gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
            });
            //取得最外層的圖面大小(因為 外層可能使用縮放)
            Rect rtgraphic = rt;
            //資料
            BD_Animation AnimationData = DrawData;
            //設定檔
            BDEditorData EditData = new BDEditorData();
            // GetTag goes through as, so Project is null when the tag is not a BD_Project.
            EditData.Project = Frmmain.GetTag("project") as BD_Project;

            //計算
            DrawData.isSampleData = true;
            // isSampleData is set only around the calculation and the draw, and is cleared after
            // them. The calculation takes the paint arguments, so it must run after they are
            // built.
            BD_AnimationCalCul(Paintargs, DrawData);
            

            BD_AnimationDraw(Paintargs, rtgraphic, AnimationData, EditData);
            DrawData.isSampleData = false;

            // The base drawing runs last, so it is painted over the item.
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }
        /// <summary>
        /// 判斷 是否在範圍內
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public override bool isMouseOverCheck(Point pt)
        {
            // The fill is tested first. Next, a pen 4 wide reaches 2 units to each side of the
            // border; StrokeContains uses only the pen's thickness, not its brush. Anything else
            // goes to the base check.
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
