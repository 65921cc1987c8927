/*
 * Provides the editor canvas's zoom and drag-mode settings, a point calculator for shape moves,
 * one-step resizing and background painting. It also holds the commands that align, distribute,
 * equalize and restack the selected shapes. The position commands compute a target from the
 * selection's extremes or from the screen size, then move each shape through TransMove with
 * RawPoint; the size commands set Width or Height directly. After a change, the selection
 * rectangle is refreshed and a change event is handed to InvokeEx at ContextIdle priority.
 * Restacking reorders DrawPannel.Children and, when asked, gives index lists from before and after
 * the move to the undo hooks and to UndoListOrder.
 */
using sydetro.Type;
using sydetro.Win;
using sydetro.Wpf.Graph;
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace sydetro.Wpf.Tool.BDEditor {
    /// <summary>
    /// MainDraw.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainDraw : UserControl {
        /// <summary>
        /// Setting the mode also swaps the cursor: a hand for Panning, an arrow for Normal and
        /// MousePartZoom; any other value leaves the current cursor as it is.
        /// </summary>
        public MouseDragModes MouseDragMode {
            get { return _MouseDragMode; }
            set {
                _MouseDragMode = value;
                switch (_MouseDragMode) {
                    case MouseDragModes.Normal:
                        this.Cursor = Cursors.Arrow;
                        break;
                    case MouseDragModes.Panning:
                        this.Cursor = Cursors.Hand;
                        break;
                    case MouseDragModes.MousePartZoom:
                        this.Cursor = Cursors.Arrow;
                        break;
                }
            }
        }
        /// <summary>
        /// Reads and writes zoomAndPanControl1's ContentScale directly, so 1.0 means 100 percent.
        /// </summary>
        public double CurrentZoom {
            get { return zoomAndPanControl1.ContentScale; }
            set { zoomAndPanControl1.ContentScale = value; }
        }
        public float ZoomFactor {
            get { return m_ZoomFactor; }
            set { m_ZoomFactor = value; }
        }

        /// <summary>
        /// Takes a percentage and converts it to a scale factor: 150 becomes ZoomTo(1.5).
        /// </summary>
        public void ZoomPercent(double value) {
            zoomAndPanControl1.ZoomTo(value / 100);
        }

        /// <summary>
        /// Turns pt into a target position according to Type. isSuccess is reset to true and goes
        /// false only when the Snap calculation fails, in which case the returned point stays the
        /// default (0,0); a Type value with no case also yields (0,0).
        /// </summary>
        public Point MoveShapeCore(UIElement item, Point pt, Rect TotalSize, PointCalcultypes Type, ref bool isSuccess, SizeChangeTypes SizeDirect = SizeChangeTypes.None)
        {
            Point pos = new System.Windows.Point();
            isSuccess = true;
            switch (Type)
            {
                case PointCalcultypes.RawPoint:
                    pos = pt;
                    break;
                case PointCalcultypes.None:
                    // None measures pt back from TotalSize's origin: TotalSize at (100,50) with pt
                    // (30,20) gives (70,30).
                    Point tempPt = new Point(TotalSize.X - pt.X, TotalSize.Y - pt.Y);
                    pos = tempPt;
                    break;
                case PointCalcultypes.Plus:
                    // Plus and Minus treat pt as an offset from the element's current Canvas.Left
                    // and Canvas.Top.
                    double left0 = System.Windows.Controls.Canvas.GetLeft(item) + pt.X;
                    double top0 = System.Windows.Controls.Canvas.GetTop(item) + pt.Y;
                    pos = new Point(left0, top0);
                    break;
                case PointCalcultypes.Minus:
                    double left1 = System.Windows.Controls.Canvas.GetLeft(item) - pt.X;
                    double top1 = System.Windows.Controls.Canvas.GetTop(item) - pt.Y;
                    // With isScreenAreaFix on, a move past the left or top edge is clamped to 0;
                    // the right and bottom edges are not limited here.
                    if (isScreenAreaFix)
                    {
                        if (left1 < 0) left1 = 0;
                        if (top1 < 0) top1 = 0;
                    }
                    pos = new Point(left1, top1);
                    break;
                case PointCalcultypes.Snap:
                    // 스마트 가이드 사용시 지표를 통한 좌표 계산
                    bool isBooSuccess = false;
                    // Snap hands ScreenSize, the SnapSizeWidth/SnapSizeHeight step, the resize
                    // direction and the bounding rect to SnapCalculCore, and keeps its point only
                    // when that call reports success.
                    Point calculPt = SnapCalculCore(ScreenSize, new System.Windows.Size(SnapSizeWidth, SnapSizeHeight), pt, SizeDirect, TotalSize, ref isBooSuccess);
                    if (isBooSuccess)   pos = calculPt;
                    else                isSuccess = false;
                    break;
            }
            return pos;
        }

        /// <summary>
        /// Grows or shrinks every selected shape by one unit in the given direction through
        /// SizeShape, then recomputes the selection rectangle once for the whole group; an empty
        /// selection does nothing.
        /// </summary>
        public void IetmSizeOneDot(SizeChangeTypes Type)
        {
            if (SelectedItem.Count > 0)
            {
                foreach (var item in SelectedItem) item.SizeShape(1, item.ShapeExRenderSize, Type);
                CoreSelectedRectSizeRefresh(SelectedItem);
            }
        }

        /// <summary>
        /// Same one-unit step as IetmSizeOneDot, but through SizeShapeRateConstant.
        /// </summary>
        public void IetmSizeRateDot(SizeChangeTypes Type)
        {
            if (SelectedItem.Count > 0)
            {
                foreach (var item in SelectedItem) item.SizeShapeRateConstant(1, item.ShapeExRenderSize, Type);
                CoreSelectedRectSizeRefresh(SelectedItem);
            }
        }
        public void ScreenDataPannelSetting() {
            BackPannel.Refresh();
        }
        /// <summary>
        /// Paint handler for the background panel: with no ScData nothing is drawn, and only the
        /// TopMenu option draws, covering the full panel rectangle at scale 1 in Edit view.
        /// </summary>
        void BackPannel_LowPaint(ImageCanvas.DrawOnRender e) {
            if (ScData == null) return;

            ItemPaintArgs GC = new ItemPaintArgs(new GraphicData(BackPannel.RenderSize, BackPannel, 1, 1), e.gr, BDEditorViewTypes.Edit, null);
            switch (ScData.Option) {
                case BD_ScreenOptions.TopMenu:
                    System_Drawing.DrawTopMenuDrawing(GC, ScData, new Rect(0, 0, BackPannel.ActualWidth, BackPannel.ActualHeight));
                    break;
            }
        }

        
        #region AlignmentChanges

        /// <summary>
        /// 정렬 좌측
        /// </summary>
        public void AlignmentLEFT() {
            // The target X is the smallest left edge in the selection and every shape is moved to
            // it, but the selection rectangle and EventMoveChange are touched only when at least
            // one shape was not already there.
            if (SelectedItem.Count != 0) {
                double X = SelectedItem.Min(item => item.ShapeExRenderSize.X);
                bool isChange = false;
                foreach (ShapeEx item in SelectedItem) {

                    if (item.ShapeExRenderSize.X != X) isChange = true;

                    // TransMove is called even for shapes that are already aligned; only isChange
                    // decides whether anything is reported.
                    item.TransMove(new Point(X, item.ShapeExRenderSize.Y), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
                }
                if (isChange) {
                    CoreSelectedRectSizeRefresh(SelectedItem);
                    // The event goes through InvokeEx at DispatcherPriority.ContextIdle, a level
                    // below layout and render in WPF's dispatcher ordering, and it is raised only
                    // if a handler is attached.
                    this.InvokeEx(() => { if (EventMoveChange != null) EventMoveChange(SelectedItem); }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
                }
            }
        }

        /// <summary>
        /// 정렬 우측
        /// </summary>
        public void AlignmentRIGHT() {
            if (SelectedItem.Count != 0) {
                // Aligns right edges to the largest Right; each shape shifts by its gap to that
                // edge, and its width stays the same. Example: with maxRight 200, a shape at X 50
                // with width 100 (Right 150) moves by 50 to X 100.
                double maxRight = SelectedItem.Max(item => item.ShapeExRenderSize.Right);
                bool isChange = false;
                foreach (ShapeEx item in SelectedItem) {
                    double modify = maxRight - item.ShapeExRenderSize.Right;
                    double newX = item.ShapeExRenderSize.X + modify;

                    if (item.ShapeExRenderSize.Right != maxRight)   isChange = true;

                    item.TransMove(new Point(newX, item.ShapeExRenderSize.Y), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
                }
                if (isChange) {
                    CoreSelectedRectSizeRefresh(SelectedItem);
                    this.InvokeEx(() => { if (EventMoveChange != null) EventMoveChange(SelectedItem); }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
                }
            }
        }

        /// <summary>
        /// 정렬 상단
        /// </summary>
        public void AlignmentTOP() {
            if (SelectedItem.Count != 0) {
                // Top edges go to the smallest Y; Rect.Top equals Y, so the change test and the
                // target use the same edge.
                double Y = SelectedItem.Min(item => item.ShapeExRenderSize.Y);
                bool isChange = false;
                foreach (ShapeEx item in SelectedItem) {
                    if (item.ShapeExRenderSize.Top != Y) isChange = true;

                    item.TransMove(new Point(item.ShapeExRenderSize.X, Y), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
                }
                if (isChange) {
                    CoreSelectedRectSizeRefresh(SelectedItem);
                    this.InvokeEx(() => { if (EventMoveChange != null) EventMoveChange(SelectedItem); }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
                }
            }
        }
        
        /// <summary>
        /// 정렬 하단
        /// </summary>
        public void AlignmentBottom() {
            if (SelectedItem.Count != 0) {
                // Bottom edges go to the largest Bottom, each shape shifting down by its distance
                // to it, with width and height unchanged.
                double maxBottom = SelectedItem.Max(item => item.ShapeExRenderSize.Bottom);
                bool isChange = false;
                foreach (ShapeEx item in SelectedItem) {
                    double modify = maxBottom - item.ShapeExRenderSize.Bottom;
                    double newY = item.ShapeExRenderSize.Y + modify;
                    if (item.ShapeExRenderSize.Bottom != maxBottom) isChange = true;
                    item.TransMove(new Point(item.ShapeExRenderSize.X, newY), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
                }
                if (isChange) {
                    CoreSelectedRectSizeRefresh(SelectedItem);
                    this.InvokeEx(() => { if (EventMoveChange != null) EventMoveChange(SelectedItem); }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
                }
            }
        }

        /// <summary>
        /// 좌우 가운데 정렬
        /// </summary>
        public void AlignmentLeftRightCenter() {
            if (SelectedItem.Count != 0) {
                // Centers each shape horizontally on the middle of the selection's bounding
                // rectangle. Example: bounds at X 10 with width 200 give a middle of 110, so a
                // 40-wide shape goes to X 90.
                Rect TotalSize = this.GetBoundingRectangle(SelectedItem);
                double middletX = TotalSize.X + TotalSize.Width / 2;
                bool isChange = false;
                foreach (ShapeEx item in SelectedItem) {
                    double newX = middletX - item.ShapeExRenderSize.Width / 2;
                    if (item.ShapeExRenderSize.X != newX) isChange = true;

                    item.TransMove(new Point(newX, item.ShapeExRenderSize.Y), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
                }
                if (isChange) {
                    CoreSelectedRectSizeRefresh(SelectedItem);
                    this.InvokeEx(() => { if (EventMoveChange != null) EventMoveChange(SelectedItem); }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
                }
            }
        }

        /// <summary>
        /// 상하 가운데 정렬
        /// </summary>
        public void AlignmentTopBottomCenter() {
            if (SelectedItem.Count != 0) {
                // Vertical counterpart: a bounding rect at Y 0 with height 100 gives a middle of
                // 50, so a 20-high shape goes to Y 40.
                Rect TotalSize = this.GetBoundingRectangle(SelectedItem);
                double middletY = TotalSize.Y + TotalSize.Height / 2;
                bool isChange = false;
                foreach (ShapeEx item in SelectedItem) {
                    double newY = middletY - item.ShapeExRenderSize.Height / 2;
                    if (newY != item.ShapeExRenderSize.Y) isChange = true;

                    item.TransMove(new Point(item.ShapeExRenderSize.X, newY), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
                }
                if (isChange) {
                    CoreSelectedRectSizeRefresh(SelectedItem);
                    this.InvokeEx(() => { if (EventMoveChange != null) EventMoveChange(SelectedItem); }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
                }
            }
        }

        /// <summary>
        /// 도면의 가로 세로의 중앙 - 가로
        /// </summary>
        public void AlignmentPannelWidthCenter() {
            if (SelectedItem.Count != 0) {
                // Centers on the drawing surface from GetScreenSize rather than on the selection:
                // width 800 gives 400, so a 100-wide shape goes to X 350. Each shape is centered
                // on its own, so shapes of different widths share a center line but not a left
                // edge.
                double ToalMiddle = this.GetScreenSize.Width / 2;
                bool isChange = false;
                foreach (ShapeEx item in SelectedItem) {
                    double NewX = ToalMiddle - item.ShapeExRenderSize.Width / 2;
                    if (NewX != item.ShapeExRenderSize.X) isChange = true;

                    item.TransMove(new Point(NewX, item.ShapeExRenderSize.Y), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
                }
                if (isChange) {
                    CoreSelectedRectSizeRefresh(SelectedItem);
                    this.InvokeEx(() => { if (EventMoveChange != null) EventMoveChange(SelectedItem); }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
                }
            }
        }

        /// <summary>
        /// 도면의 가로 세로의 중앙 - 세로
        /// </summary>
        public void AlignmentPannelHeightCenter() {
            if (SelectedItem.Count != 0) {
                // Same as the width version on the vertical axis, using half of
                // GetScreenSize.Height.
                double ToalMiddle = this.GetScreenSize.Height/2;
                bool isChange = false;
                foreach (ShapeEx item in SelectedItem) {
                    double newY = ToalMiddle - item.ShapeExRenderSize.Height / 2;
                    if (newY != item.ShapeExRenderSize.Y) isChange = true;
                    item.TransMove(new Point(item.ShapeExRenderSize.X, newY), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
                }
                if (isChange) {
                    CoreSelectedRectSizeRefresh(SelectedItem);
                    this.InvokeEx(() => { if (EventMoveChange != null) EventMoveChange(SelectedItem); }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
                }
            }
        }
        /// <summary>
        /// 도형들 가로 배치
        /// </summary>
        public void AlignmentDistributeHorizontal() {
            if (SelectedItem.Count != 0) {
                // Spreads the shapes evenly between the leftmost left edge and the rightmost right
                // edge, keeping those outer edges and placing equal gaps between neighbours in X
                // order. OrderList is a deferred query, so its sort runs when each foreach begins;
                // the placement loop therefore sorts by the positions before any shape moves.
                IOrderedEnumerable<ShapeEx> OrderList = SelectedItem.OrderBy(item => item.ShapeExRenderSize.X);

                Double Left_MAX = Double.MaxValue, Right_MIN = Double.MinValue, TotalSumWidth = 0;
                foreach (ShapeEx item in OrderList) {
                    Left_MAX = Math.Min(Left_MAX, item.ShapeExRenderSize.X);
                    Right_MIN = Math.Max(Right_MIN, item.ShapeExRenderSize.Right);
                    TotalSumWidth += item.ShapeExRenderSize.Width;
                }

                // Free space is the span minus the total width, clamped at 0 so that overlapping
                // shapes are packed edge to edge instead of being pulled together by a negative
                // gap. Example: shapes at X 0 (w 10), 30 (w 10) and 100 (w 20) give span 120,
                // widths 40, free space 80 and a gap of 40.
                double Max_DrawPannelWidth = Math.Max(0, Right_MIN - Left_MAX - TotalSumWidth);
                Double X00 = SelectedItem.Min(item => item.ShapeExRenderSize.X);
                double Move_X = Max_DrawPannelWidth / (SelectedItem.Count - 1);

                // X00 is the running left edge: each shape is placed at it, and it then advances
                // by that shape's width plus the gap. In the example, the shapes land at 0, 50 and
                // 100.
                foreach (ShapeEx item in OrderList) {
                    double newX = X00 - item.ShapeExRenderSize.X;

                    item.TransMove(new Point(item.ShapeExRenderSize.X + newX, item.ShapeExRenderSize.Y), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
                    X00 = X00 + item.ShapeExRenderSize.Width + Move_X;
                }

                // Unlike the alignment commands, there is no change test here: the rectangle
                // refresh and EventMoveChange always follow.
                CoreSelectedRectSizeRefresh(SelectedItem);
                this.InvokeEx(() => { if (EventMoveChange != null) EventMoveChange(SelectedItem); }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
            }
        }
        /// <summary>
        /// 도형들 세로 배치
        /// </summary>
        public void AlignmentDistributeVertical() {
            if (SelectedItem.Count != 0) {
                // Vertical version of the distribution: sort by Y, keep the topmost top and the
                // lowest bottom, and share the free height equally between neighbours.
                IOrderedEnumerable<ShapeEx> OrderList = SelectedItem.OrderBy(item => item.ShapeExRenderSize.Y);

                Double Top_MAX = Double.MaxValue, Bottom_MIN = Double.MinValue, TotalSumHeight = 0;
                foreach (ShapeEx item in OrderList) {
                    Top_MAX = Math.Min(Top_MAX, item.ShapeExRenderSize.Y);
                    Bottom_MIN = Math.Max(Bottom_MIN, item.ShapeExRenderSize.Bottom);
                    TotalSumHeight += item.ShapeExRenderSize.Height;
                }

                double Max_DrawPannelWidth = Math.Max(0, Bottom_MIN - Top_MAX - TotalSumHeight);

                double Y00 = SelectedItem.Min(item => item.ShapeExRenderSize.Y);
                // Gap per neighbour pair. With Y 0 (h 10), 25 (h 10) and 60 (h 20), the free
                // height is 80 - 40 = 40, giving a gap of 20 and new tops of 0, 30 and 60.
                double Move_Y = Max_DrawPannelWidth / (SelectedItem.Count - 1);

                foreach (var item in OrderList) {
                    double newY = Y00 - item.ShapeExRenderSize.Y;
                    item.TransMove(new Point(item.ShapeExRenderSize.X, item.ShapeExRenderSize.Y + newY), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
                    Y00 = Y00 + item.ShapeExRenderSize.Height + Move_Y;
                }

                CoreSelectedRectSizeRefresh(SelectedItem);
                this.InvokeEx(() => { if (EventMoveChange != null) EventMoveChange(SelectedItem); }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
            }
        }
        
        /// <summary>
        /// 동일 크기로 맞추기 (너비) - 도형의 너비를 도형들 중 가장 작은 너비로 변경
        /// </summary>
        public void AlignmentSmallSizeSameWidth() {
            // The early return keeps Min from running on an empty selection, where Enumerable.Min
            // would throw.
            if (SelectedItem.Count == 0)            return;

            // The target is the narrowest rendered width; shapes are compared and changed through
            // their Width property.
            double NewWidth = SelectedItem.Min(item => item.ShapeExRenderSize.Width);
            bool isChange = false;
            foreach (ShapeEx item in SelectedItem) {

                bool isChangeCore = false;
                if (item.Width != NewWidth) {
                    item.Width = NewWidth;
                    isChangeCore = true;
                }

                // A resized shape gets SizeForeceRefesh when the smart guide is on. UpdateLayout
                // then forces a synchronous layout pass so the new size is measured right away,
                // and the shape takes focus; an unchanged shape only runs CoreBeforePointRefresh.
                if (isChangeCore) {
                    if (isSmartGuide) item.SizeForeceRefesh = true;
                    isChange = true;
                    item.UpdateLayout();
                    item.Focus();
                } else {
                    item.CoreBeforePointRefresh();
                }
            }

            if (isChange) {
                // The size event and the selection rectangle refresh both go to InvokeEx at
                // ContextIdle, and only when at least one width changed.
                this.InvokeEx(() => {
                    FireEventSizeChange(SelectedItem);
                    CoreSelectedRectSizeRefresh(SelectedItem);
                }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
            }
        }

        /// <summary>
        /// 동일 크기로 맞추기 (너비) - 도형의 너비를 도형들 중 가장 큰 너비로 변경
        /// </summary>
        public void AlignmentLargeSizeSameWidth() {
            if (SelectedItem.Count == 0)            return;

            // Same flow as AlignmentSmallSizeSameWidth, with the widest rendered width as the
            // target.
            double NewWidth = SelectedItem.Max(item => item.ShapeExRenderSize.Width);
            bool isChange = false;
            foreach (ShapeEx item in SelectedItem) {

                bool isChangeCore = false;
                if (item.Width != NewWidth) {
                    item.Width = NewWidth;
                    isChangeCore = true;
                }

                if (isChangeCore) {
                    if (isSmartGuide) item.SizeForeceRefesh = true;
                    item.UpdateLayout();
                    item.Focus();
                    isChange = true;
                } else {
                    item.CoreBeforePointRefresh();
                }
            }

            if (isChange) {
                this.InvokeEx(() => {
                    FireEventSizeChange(SelectedItem);
                    CoreSelectedRectSizeRefresh(SelectedItem);
                }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
            }
        }

        /// <summary>
        /// 동일 크기로 맞추기 (높이) - 도형의 높이를 도형들 중 가장 작은 높이로 변경
        /// </summary>
        public void AlignmentSmallSizeSameHeight() {
            if (SelectedItem.Count == 0) return;

            // NewWidth holds the target height here: the smallest rendered height in the
            // selection.
            double NewWidth = SelectedItem.Min(item => item.ShapeExRenderSize.Height);
            bool isChange = false;
            foreach (ShapeEx item in SelectedItem) {

                bool isChangeCore = false;
                if (item.Height != NewWidth) {
                    item.Height = NewWidth;
                    isChangeCore = true;
                }

                if (isChangeCore) {
                    if (isSmartGuide) item.SizeForeceRefesh = true;
                    isChange = true;
                    item.UpdateLayout();
                    item.Focus();
                } else {
                    item.CoreBeforePointRefresh();
                }
            }

            if (isChange) {
                this.InvokeEx(() => {
                    FireEventSizeChange(SelectedItem);
                    CoreSelectedRectSizeRefresh(SelectedItem);
                }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
            }
        }

        /// <summary>
        /// 동일 크기로 맞추기 (높이) - 도형의 높이를 도형들 중 가장 큰 높이로 변경
        /// </summary>
        public void AlignmentLargeSizeSameHeight() {
            if (SelectedItem.Count == 0)        return;

            // The tallest rendered height is the target; the rest matches the other size-matching
            // methods.
            double NewWidth = SelectedItem.Max(item => item.ShapeExRenderSize.Height);
            bool isChange = false;
            foreach (ShapeEx item in SelectedItem) {

                bool isChangeCore = false;
                if (item.Height != NewWidth) {
                    item.Height = NewWidth;
                    isChangeCore = true;
                }

                if (isChangeCore) {
                    if (isSmartGuide) item.SizeForeceRefesh = true;
                    item.UpdateLayout();
                    item.Focus();
                    isChange = true;
                } else {
                    item.CoreBeforePointRefresh();
                }
            }

            if (isChange) {
                this.InvokeEx(() => {
                    FireEventSizeChange(SelectedItem);
                    CoreSelectedRectSizeRefresh(SelectedItem);
                }, DispatcherPriority.ContextIdle, AggregateExceptionHandle.AllThrown);
            }
        }

        #endregion
        #region Undo

        /// <summary>
        /// Public z-order commands: each passes the current selection to its core method with undo
        /// recording on.
        /// </summary>
        public void Forward() {
            CoreForward(SelectedItem, true);
        }
        public void FirstForward() {
            CoreFirstForward(SelectedItem, true);
        }

        public void FirstBackward() {
            CoreFirstBackward(SelectedItem, true);
        }
        public void Backward() {
            CoreBackward(SelectedItem, true);
        }

        /// <summary>
        /// Moves the selected shapes to the end of DrawPannel's child order, where a Panel draws
        /// them on top. Their relative order is kept because they are removed and re-added in
        /// ascending index order. Example: children A,B,C,D with A and C selected become B,D,A,C.
        /// </summary>
        void CoreForward(List<ShapeEx> sitems, bool isUndoListEvent) {
            if(sitems.Count == 0)   return;
            Alignments type = Alignments.Forward;
            // tempSItem is a deferred query; each enumeration re-sorts by the current child
            // indices, so the before and after lists each read the order at their own moment.
            IOrderedEnumerable<ShapeEx> tempSItem = sitems.OrderBy(item => DrawPannel.Children.IndexOf(item));
            
            List<int> BeforeAfterIndexs = new List<int>();
            List<int> BeforeIndex = new List<int>();
            List<int> AfterAfterIndexs = new List<int>();
            List<int> AfterIndex = new List<int>(); 
            
            if (isUndoListEvent) {
                // Before indices are recorded in ascending order and handed, with the type and
                // shapes, to ActionCoreStepIndexBeforeSave. BeforeIndex goes in empty and is later
                // passed to UndoListOrder as the handler left it.
                foreach (var item in tempSItem) BeforeAfterIndexs.Add(DrawPannel.Children.IndexOf(item));
                if (ActionCoreStepIndexBeforeSave != null)   ActionCoreStepIndexBeforeSave(type, tempSItem, BeforeIndex);
            }

            if (DrawPannel.Children.Count > 0) {
                // Stops before any move when a selected shape is already the last child; this
                // looks at BeforeAfterIndexs, which is filled only in the undo branch above.
                int childCount = DrawPannel.Children.Count-1;
                for (int i = 0; i < BeforeAfterIndexs.Count; i++) {
                    if (BeforeAfterIndexs[i] == childCount) return;
                }
            }

            foreach (var item in tempSItem) {
                DrawPannel.Children.Remove(item);
                DrawPannel.Children.Add(item);
                // ActionCoreStepIndexMove gets each moved shape with no reference shape, since
                // Forward always targets the end of the list.
                if(ActionCoreStepIndexMove!= null)   ActionCoreStepIndexMove(Alignments.Forward, item, null);
            }

            if (isUndoListEvent) {
                foreach (var item in tempSItem) AfterAfterIndexs.Add(DrawPannel.Children.IndexOf(item));
                if (ActionCoreStepIndexAfterSave != null)   ActionCoreStepIndexAfterSave(type, sitems.OrderBy(item => DrawPannel.Children.IndexOf(item)), AfterIndex);
            }

            // UndoListOrder receives the selection with both pairs of index lists so that the
            // reorder can be recorded.
            if (isUndoListEvent)        UndoListOrder(sitems, BeforeAfterIndexs, AfterAfterIndexs, BeforeIndex, AfterIndex);
        }

        void CoreFirstForward(List<ShapeEx> sitems, bool isUndoListEvent) {
            if (sitems.Count == 0) return;
            Alignments type = Alignments.FirstForward;
            IOrderedEnumerable<ShapeEx> tempSItem = sitems.OrderBy(item => DrawPannel.Children.IndexOf(item));

            // Highest child index among the selection; if it is already the last child, there is
            // nothing above to step over.
            int lastSItemIndex = tempSItem.Max(item => DrawPannel.Children.IndexOf(item));
            if (lastSItemIndex == DrawPannel.Children.Count - 1)  return;

            List<int> BeforeAfterIndexs = new List<int>();
            List<int> BeforeIndex = new List<int>();
            List<int> AfterAfterIndexs = new List<int>();
            List<int> AfterIndex = new List<int>();

            if (isUndoListEvent) {
                foreach (var item in tempSItem) BeforeAfterIndexs.Add(DrawPannel.Children.IndexOf(item));
                if (ActionCoreStepIndexBeforeSave != null)   ActionCoreStepIndexBeforeSave(type, tempSItem, BeforeIndex);
            }
            // The child just above the topmost selected shape; the selection is stacked directly
            // above it in its original order. Example: A,B,C,D,E with A and C selected (highest
            // index 2, next child D) becomes B,D,A,C,E.
            ShapeEx nextShape = DrawPannel.Children[lastSItemIndex + 1] as ShapeEx;
            foreach (var item in tempSItem) {
                DrawPannel.Children.Remove(item);
                // Inserting at lastSItemIndex+1 after each removal lands right after the
                // previously inserted shape, because every removed shape sat at or below
                // lastSItemIndex, so each removal shifts that slot down by one.
                DrawPannel.Children.Insert(lastSItemIndex + 1, item);
                if(ActionCoreStepIndexMove != null)  ActionCoreStepIndexMove(type, item, nextShape);
                // nextShape tracks the shape that each moved item now sits directly above, which
                // is what ActionCoreStepIndexMove receives.
                nextShape = item;
            }

            if (isUndoListEvent) {
                foreach (var item in tempSItem) AfterAfterIndexs.Add(DrawPannel.Children.IndexOf(item));
                if (ActionCoreStepIndexAfterSave != null)   ActionCoreStepIndexAfterSave(type, tempSItem, AfterIndex);
            }

            if (isUndoListEvent)        UndoListOrder(sitems, BeforeAfterIndexs, AfterAfterIndexs, BeforeIndex, AfterIndex);
        }

        void CoreFirstBackward(List<ShapeEx> sitems, bool isUndoListEvent) {
            if (sitems.Count == 0) return;
            Alignments type = Alignments.FirstBackward;
            // Sorted highest index first, so each shape inserted at the same slot pushes the
            // earlier ones up, preserving their relative order.
            IOrderedEnumerable<ShapeEx> tempSItem = sitems.OrderByDescending(item => DrawPannel.Children.IndexOf(item));

            int lastSItemIndex = tempSItem.Min(item => DrawPannel.Children.IndexOf(item));
            // lastSItemIndex is the lowest selected index here; 0 means a selected shape is
            // already at the bottom.
            if (lastSItemIndex == 0) return;

            List<int> BeforeAfterIndexs = new List<int>();
            List<int> BeforeIndex = new List<int>();
            List<int> AfterAfterIndexs = new List<int>();
            List<int> AfterIndex = new List<int>();

            if (isUndoListEvent) {
                // Reverse turns the descending query back into ascending order, so these index
                // lists match the ascending lists the other commands record.
                foreach (var item in tempSItem.Reverse()) BeforeAfterIndexs.Add(DrawPannel.Children.IndexOf(item));
                if (ActionCoreStepIndexBeforeSave != null)   ActionCoreStepIndexBeforeSave(type, sitems.OrderBy(item => DrawPannel.Children.IndexOf(item)), BeforeIndex);
            }

            // The child just below the lowest selected shape; the selection is placed directly
            // beneath it. Example: A,B,C,D,E with C and E selected (lowest index 2, with B below
            // it) becomes A,C,E,B,D.
            ShapeEx nextShape = DrawPannel.Children[lastSItemIndex - 1] as ShapeEx;
            foreach (var item in tempSItem) {
                DrawPannel.Children.Remove(item);
                DrawPannel.Children.Insert(lastSItemIndex - 1, item);
                if(ActionCoreStepIndexMove != null)     ActionCoreStepIndexMove(type, item, nextShape);
            }

            if (isUndoListEvent) {
                foreach (var item in tempSItem.Reverse()) AfterAfterIndexs.Add(DrawPannel.Children.IndexOf(item));
                if (ActionCoreStepIndexAfterSave != null)   ActionCoreStepIndexAfterSave(type, tempSItem, AfterIndex);
            }

            if (isUndoListEvent)        UndoListOrder(sitems, BeforeAfterIndexs, AfterAfterIndexs, BeforeIndex, AfterIndex);
        }

        /// <summary>
        /// Sends the selection to the start of the child order. Inserting at 0 in descending index
        /// order leaves the shapes first, in their original relative order. Example: A,B,C,D with B
        /// and D selected becomes B,D,A,C.
        /// </summary>
        void CoreBackward(List<ShapeEx> sitems, bool isUndoListEvent) {
            if (sitems.Count == 0) return;
            Alignments type = Alignments.Backward;
            IOrderedEnumerable<ShapeEx> tempSItem = sitems.OrderByDescending(item => DrawPannel.Children.IndexOf(item));

            List<int> BeforeAfterIndexs = new List<int>();
            List<int> BeforeIndex = new List<int>();
            List<int> AfterAfterIndexs = new List<int>();
            List<int> AfterIndex = new List<int>();

            if (isUndoListEvent) {
                foreach (var item in tempSItem.Reverse()) BeforeAfterIndexs.Add(DrawPannel.Children.IndexOf(item));
                if (ActionCoreStepIndexBeforeSave != null)  ActionCoreStepIndexBeforeSave(type, sitems.OrderBy(item => DrawPannel.Children.IndexOf(item)), BeforeIndex);
            }

            // Stops before any move when a selected shape already has index 0; this check runs
            // only when undo recording is on.
            if (isUndoListEvent) {
                if (DrawPannel.Children.Count > 0) {
                    int childCount = 0;
                    for (int i = 0; i < BeforeAfterIndexs.Count; i++) {
                        if (BeforeAfterIndexs[i] == childCount) return;
                    }
                }
            }

            foreach (var item in tempSItem) {
                DrawPannel.Children.Remove(item);
                DrawPannel.Children.Insert(0, item);
                // No reference shape is passed, since Backward always targets index 0.
                if(ActionCoreStepIndexMove != null)    ActionCoreStepIndexMove(type, item, null);
            }

            if (isUndoListEvent) {
                foreach (var item in tempSItem.Reverse()) AfterAfterIndexs.Add(DrawPannel.Children.IndexOf(item));
                // The after-save handler gets the shapes re-sorted by their new indices.
                if (ActionCoreStepIndexAfterSave != null)   ActionCoreStepIndexAfterSave(type, sitems.OrderBy(item => DrawPannel.Children.IndexOf(item)), AfterIndex);
            }

            if (isUndoListEvent)        UndoListOrder(sitems, BeforeAfterIndexs, AfterAfterIndexs, BeforeIndex, AfterIndex);
        }

    #endregion

    }
}
