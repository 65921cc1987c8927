/*
 * Keeps a canvas element's point list in step with its Canvas position and size, for both single
 * shapes and groups of nested shapes. Layout is the main path: MeasureOverride rescales points
 * when the size changes, and ArrangeOverride shifts them when only the position changes. Both
 * compare against ShapeExRenderSize, the last recorded absolute rectangle, and then record it
 * again. The isLinesPointChangeBlock and isMeasureOverride flags are one-shot switches: the first
 * lets code that writes Points directly skip that rescaling, and the second lets ArrangeOverride
 * skip a shift that MeasureOverride already made. Groups are ShapeEx children of a ShapeEx, and
 * ParentGroup chains give their absolute offsets; rotation, mirroring, lock state, tags and a pin
 * adorner are built on top.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Shapes;
using sydetro.Type;
using System.Windows.Ink;
namespace sydetro.Wpf.Tool.BDEditor
{
    public class ShapeEx : Canvas
    {
        #region 델리게이트 이벤트
        public Action<MainDraw.UndoList_PointEditInfo> EventShapeAngleGET = null;
        public Action<MainDraw.UndoList_PointEditInfo> EventShapeAngleUndo = null;
        #endregion
        #region 선언
        public Point InternalMargin;       
        public Rect MouseStartRealRect; //마우스가 시작될때의 Rect;
        /// <summary>
        /// Adorner layer found the first time pins are shown and reused after that; FixedPinRefresh
        /// sets it back to null when pins are hidden, unless MainDraw's object-visible or
        /// object-address flags are on.
        /// </summary>
        private AdornerLayer AdornerLayerManger = null;
        /// <summary>
        /// 셰이프의 실시간 좌표
        /// </summary>
        public Rect ShapeExRenderSize;
        /// <summary>
        /// 아이템종류
        /// </summary>
        public GroupTypes ItemType;
        /// <summary>
        /// 부모메인
        /// </summary>
        private MainDraw _Frmmain;               
        /// <summary>
        /// 셰이프의 데이타
        /// </summary>
        private EditorCommStruct _ObjectData;
        /// <summary>
        /// 부모각체도형
        /// </summary>
        public ShapeEx ParentGroup;
        public BD_AngleInfo Angle;
        /// <summary>
        /// 도형의 마우스 포인트
        /// </summary>
        Point ShapeExMousePoint;

        /// <summary>
        /// 사이즈를 변경할때 시작 좌표
        /// </summary>
        public Point SizeChangeStartPT;
        #endregion
        /// <summary>
        /// One-shot flag set just before Points is written directly (ShapePointRefresh, SETAngle).
        /// The next BeforePointRefresh, MeasureOverride or ArrangeOverride then leaves the points
        /// alone instead of rescaling or shifting them, and clears the flag.
        /// </summary>
        public bool isLinesPointChangeBlock = false;
        public float PointEditValue = 0f;
        public float PointEditValue2 = 0f;
        public Action<int> EventShapeAngleSET = null;
        public Action<BD_AngleInfo> EventAngleChanged = null; //도형에 향이 변경될때 Event
        /// <summary>
        /// Set at the end of every loaded MeasureOverride so the ArrangeOverride that follows knows
        /// the points were already adjusted; ArrangeOverride clears it and skips its own shift.
        /// </summary>
        private bool isMeasureOverride = false;
        /// <summary>
        /// Only read while MainDraw.ImagePreview is on: it allows a single point snapshot in
        /// BeforePointRefresh and is then reset to false.
        /// </summary>
        public bool SizeForeceRefesh = false;
        public ShapeEx()
        {
            
            // The pin adorner needs an AdornerLayer, which AdornerLayer.GetAdornerLayer can only
            // find once the element sits in the visual tree, so the first refresh waits for
            // Loaded.
            this.Loaded += ShapeEx_Loaded;
        }

        

        private void ShapeEx_Loaded(object sender, RoutedEventArgs e)
        {
            FixedPinRefresh();
        }

        #region 라인그릴때 포인터 y좌표 색깔 값 가져오기
        /// <summary>
        /// 라인, 멀티라인 및 폴리곤에서 사용
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pt"></param>
        public void ShapePointRefresh(int index,Point pt)
        {
            // Replaces one vertex only when it differs. The block flag stops the layout pass that
            // follows from rescaling the new list against the old rectangle, and InitPointItem
            // then recomputes the bounds and Canvas placement from the edited points. Only
            // MultiLine and Polygon force a redraw here.
            if (Points[index].X != pt.X||Points[index].Y != pt.Y)
            {
                Points[index] = pt;
                isLinesPointChangeBlock = true;
                InitPointItem(Points, ItemType);
                if(DrawType == InsertTypes.MultiLine || DrawType==InsertTypes.Polygon)
                    this.InvalidateVisual();


            }
        }
        #endregion

        #region  인스팩터 향 및 각도 설정 
        /// <summary>
        /// 인스팩터에서
        /// </summary>
        public void BreforeShapeAngleRefresh()
        {            
            // Raises EventShapeAngleSET with 0; nothing happens when no handler is attached.
            if (EventShapeAngleSET != null)
                EventShapeAngleSET(0);
        }

        public void FireEventAngleChanged(BD_AngleInfo  Data)
        {
            // Angle is stored before the handlers run, so a handler that reads Angle back sees the
            // new value.
            Angle = Data;
            if (EventAngleChanged != null)
                EventAngleChanged(Data);
        }
        #endregion

        #region 오버라이드
        /// <summary>
        /// Treats a size change as a rescale of the points, measured against the rectangle recorded
        /// last time. It snapshots the old points first, adjusts them by item or group, records the
        /// new absolute rectangle, and tells MainDraw about the live size. When the element is not
        /// loaded it returns early without touching points or flags.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            bool isSizeChanged = false;
            
            

            // Snapshot is taken before any point is rewritten, so BeforePoints and
            // BeforeShapeExRenderSize hold the pre-resize geometry for undo or comparison.
            BeforePointRefresh(false);            

            switch (ItemType)
            {
                case GroupTypes.item:
                    // Returning here also skips setting isMeasureOverride, so ArrangeOverride will
                    // still apply its own position shift.
                    if (!this.IsLoaded)
                        return base.MeasureOverride(constraint);

               
                    switch (DrawType)
                    {
                        case InsertTypes.MultiLine:
                        case InsertTypes.Freeline:
                        case InsertTypes.Polygon:                                                   
                            if (!isParentGroup)
                            {
                                #region 정상
                                // Points were just set directly, so they already match the new
                                // bounds; consuming the flag here stops a double adjustment.
                                if (isLinesPointChangeBlock)
                                {
                                    isLinesPointChangeBlock = false;
                                }
                                else
                                {

                                    // "before" is the recorded left edge and the previous
                                    // ActualWidth; "begin" and "end" are the Canvas left and the
                                    // requested Width. A change in either one triggers the X
                                    // rescale.
                                    double beforeX = ShapeExRenderSize.X;
                                    double afterX = this.ActualWidth;

                                    double beginX = Canvas.GetLeft(this);
                                    double endX = this.Width;

                                    bool isXChanged = false;

                                    if (beforeX != beginX || afterX != endX)
                                        isXChanged = true;

                                    double beforeY = ShapeExRenderSize.Y;
                                    double afterY = this.ActualHeight;

                                    double beginY = Canvas.GetTop(this);
                                    double endY = this.Height;

                                    bool isYChanged = false;

                                    if (beforeY != beginY || afterY != endY)
                                        isYChanged = true;

                                    // Each vertex keeps its relative place in the box: new =
                                    // newLeft + (old - oldLeft) * Width / ActualWidth. Example:
                                    // oldLeft 10, newLeft 10, point X 30, ActualWidth 100, Width
                                    // 200 gives 10 + 20*200/100 = 50.
                                    for (int i = 0; i < Points.Count; i++)
                                    {
                                        double ptX = Points[i].X;
                                        if (isXChanged)
                                        {
                                            double ChangeX = Points[i].X - ShapeExRenderSize.X;
                                            ptX = beginX + ChangeX * this.Width / afterX;

                                            // 0 * x / 0 gives NaN when the old extent was zero;
                                            // the vertex then falls back to the box's left edge
                                            // (or top edge for Y).
                                            if (Double.IsNaN(ptX))
                                                ptX = beginX;
                                        }

                                        double ptY = Points[i].Y;
                                        if (isYChanged)
                                        {
                                            double ChangeY = Points[i].Y - ShapeExRenderSize.Y;
                                            ptY = beginY + ChangeY * this.Height / afterY;
                                            if (Double.IsNaN(ptY))
                                                ptY = beginY;
                                        }

                                        Points[i] = new Point(ptX, ptY);
                                    }
                                }
                                #endregion
                            }
                            break;
                        default:

                            #region 그룹
                            // For rectangle-like items the recorded rectangle is simply reread
                            // from the Canvas, and points 0 and 1 become its corners; items inside
                            // a group are left to the group's pass.
                            if (!isParentGroup)
                            {
                                ShapeExRenderSize = new Rect(Canvas.GetLeft(this), Canvas.GetTop(this), this.Width, this.Height);
                                StartPoint = ShapeExRenderSize.TopLeft;
                                EndPoint = ShapeExRenderSize.BottomRight;
                            }
                            #endregion

                            break;
                    }

                    
                    break;
                case GroupTypes.Group:

                    if (!this.IsLoaded)
                        return base.MeasureOverride(constraint);


                    // The group's scale factors are the new measure constraint divided by the
                    // recorded size, so a group recorded 100 wide and measured at 150 scales every
                    // child by 1.5 across.
                    double beforeWHRateX = (double)constraint.Width;
                    double beforeWHRateY = ShapeExRenderSize.Width;

                    double afterWHRateX = (double)constraint.Height;                    
                    double afterWHRateY = ShapeExRenderSize.Height;
                    
                    foreach (ShapeEx item in Children)
                    {
                        double beforeItemLeft = item.GroupBoxGetLeft();
                        double beforeItemWidth = item.Width;

                        // Example with a 1.5 factor: a child at local left 20 and 40 wide moves to
                        // left 30 and becomes 60 wide. The NaN guards below keep the old value
                        // when the factor is 0/0.
                        double afterItemLeft=beforeItemLeft * beforeWHRateX / beforeWHRateY;
                        double afterItemWidth= beforeItemWidth * beforeWHRateX / beforeWHRateY;


                        double beforeItemTop = item.GroupBoxGetTop();
                        double beforeItemHeight = item.Height;

                        double afterItemTop = beforeItemTop * afterWHRateX / afterWHRateY;
                        double afterItemHeight = beforeItemHeight * afterWHRateX / afterWHRateY;


                        if(Double.IsNaN(afterItemLeft))
                            afterItemLeft=beforeItemLeft;
                       
                        if (Double.IsNaN(afterItemWidth))
                            afterItemWidth = beforeItemWidth;

                        Canvas.SetLeft(item, afterItemLeft);
                        item.Width = afterItemWidth;
                        

                        if (Double.IsNaN(afterItemTop))
                            afterItemTop = beforeItemTop;

                        if (Double.IsNaN(afterItemHeight))
                            afterItemHeight = beforeItemHeight;
                        Canvas.SetTop(item, afterItemTop);
                        item.Height = afterItemHeight;


                        // Both item kinds take the same route: the summed Canvas offsets of all
                        // ancestor groups, which turn the child's local position into an absolute
                        // one.
                        double itemGroupLeft = 0;
                        double itemGroupTop = 0;
                        switch (item.ItemType)
                        {
                            case GroupTypes.item:

                                CoreLeftTopGet(item, ref itemGroupLeft, ref itemGroupTop);
                                break;
                            case GroupTypes.Group:
                                CoreLeftTopGet(item, ref itemGroupLeft, ref itemGroupTop);
                                break;
                        }

                        for (int i = 0; i < item.Points.Count; i++)
                        {

                            double ptX = item.Points[i].X;
                            double beforeXDiff = item.Points[i].X - item.ShapeExRenderSize.X;


                            // owners is the child's new absolute left: the ancestor offset plus
                            // its scaled local left. Each vertex then keeps its distance from the
                            // child's recorded left edge, scaled by the child's width ratio.
                            double owners = itemGroupLeft + beforeItemLeft * beforeWHRateX / beforeWHRateY;

                            if (Double.IsNaN(owners))
                                owners = itemGroupLeft;

                            // Example: ancestors at 100, scaled local left 30, vertex 10 past the
                            // child's old left edge, width 40 to 60 gives 100 + 30 + 10*60/40 =
                            // 145.
                            ptX = owners + (beforeXDiff * afterItemWidth / beforeItemWidth);
                            if (Double.IsNaN(ptX))
                                ptX = owners;


                            double ptY = item.Points[i].Y;
                            double beforeYDiff = item.Points[i].Y - item.ShapeExRenderSize.Y;

                            double owner = itemGroupTop + beforeItemTop * afterWHRateX / afterWHRateY;
                            if (Double.IsNaN(owner))
                                owner = itemGroupTop;

                            ptY = owner + (beforeYDiff * afterItemHeight / beforeItemHeight);
                            if (Double.IsNaN(ptY))
                                ptY = owner;

                            item.Points[i] = new Point(ptX, ptY);

                        }

                        // Each rescaled child raises its point-change event and redraws; its own
                        // layout pass is not relied on to do this.
                        item.FireInternalPointEvent();
                        item.InvalidateVisual();                                                                     
                    }

                    // After a group resize, StartPoint and EndPoint are reset from the new
                    // recorded rectangle below.
                    isSizeChanged = true;
                    break;

                
            }

            if (this.IsLoaded)
            {
                // RefreshInternalSize has an empty body; ShapeExRenderSizeRefresh then records the
                // current absolute rectangle, which becomes the "before" reference for the next
                // layout pass.
                RefreshInternalSize();
                ShapeExRenderSizeRefresh();
                if (isSizeChanged)
                {
                    StartPoint = ShapeExRenderSize.TopLeft;
                    EndPoint = ShapeExRenderSize.BottomRight;
                }
                // Requires Frmmain to be assigned whenever the element is loaded.
                Frmmain.FireEventRealTimeSizeChange(this);
            }

            // Tells the following ArrangeOverride that this pass already adjusted the points.
            isMeasureOverride = true;
            isLinesPointChangeBlock = false;
            
            return base.MeasureOverride(constraint);
        }

        /// <summary>
        /// Treats a position change as a translation: the vector from the recorded rectangle's
        /// corner to the current Canvas left/top is added to every point. Groups move all their
        /// descendants the same way. The pass is skipped right after a measure pass, and it always
        /// ends by recording the rectangle again and raising the point event.
        /// </summary>
        protected override Size ArrangeOverride(Size constraint)
        {

            bool isSizeChanged = false;

            if (this.IsLoaded)
            {
                // When MeasureOverride ran just before, the translation would be applied twice, so
                // this branch is skipped and the flag is cleared in the else.
                if (!isMeasureOverride)
                {

                    BeforePointRefresh(true);

                    #region 그룹 및 아이템 화젨(자르기)
                    switch (ItemType)
                    {
                        case GroupTypes.item:
                            switch (DrawType)
                           {
                                case InsertTypes.MultiLine:
                                case InsertTypes.Freeline:
                                case InsertTypes.Polygon:
                                    #region 정상
                                    if (!isMeasureOverride)
                                    {
                                        if (isLinesPointChangeBlock)
                                        {
                                            isLinesPointChangeBlock = false;
                                        }
                                        else
                                        {
                                            if (!isParentGroup)
                                            {
                                                double beforeX = ShapeExRenderSize.X;
                                                double beforeY = ShapeExRenderSize.Y;

                                                double beginX = Canvas.GetLeft(this);
                                                double beginY = Canvas.GetTop(this);

                                                // Example: recorded left/top (10,20), Canvas now at
                                                // (15,20) gives a shift of (5,0) added to each
                                                // vertex. No shift means the loop is skipped.
                                                double subX = beginX - beforeX;
                                                double subY = beginY - beforeY;

                                                if (subX != 0 || subY != 0)
                                                {
                                                    for (int i = 0; i < Points.Count; i++)
                                                        Points[i] = new Point(Points[i].X + subX, Points[i].Y + subY);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        isMeasureOverride = false;
                                    }
                                    #endregion
                                    break;
                                default:
                                    if (!isParentGroup)
                                    {
                                        double beforeX = ShapeExRenderSize.X;
                                        double beforeY = ShapeExRenderSize.Y;

                                        double beginX = Canvas.GetLeft(this);
                                        double beginY = Canvas.GetTop(this);

                                        double subX = beginX - beforeX;
                                        double subY = beginY - beforeY;

                                        if (subX != 0 || subY != 0)
                                        {
                                            for (int i = 0; i < Points.Count; i++)
                                                Points[i] = new Point(Points[i].X + subX, Points[i].Y + subY);
                                        }
                                    }
                                    break;
                            }

                            break;
                        case GroupTypes.Group:
                            // The group's own movement is pushed down to every descendant, since
                            // children are positioned locally and their absolute points would
                            // otherwise go stale.
                            double beforeGroupX = ShapeExRenderSize.X;
                            double beforeGroupY = ShapeExRenderSize.Y;

                            double beginGroupX = Canvas.GetLeft(this);
                            double beginGroupY = Canvas.GetTop(this);

                            double subGroupX = beginGroupX - beforeGroupX;
                            double subGroupY = beginGroupY - beforeGroupY;
                            foreach (ShapeEx item in Children)
                                GroupMoveChange(item, subGroupX, subGroupY);                            
                            
                            isSizeChanged = true;
                             break;                       
                    }
                   
                    #endregion
                }
                else
                {
                    // Consumes the flag set by MeasureOverride.
                    isMeasureOverride = false;
                }
            }

            isLinesPointChangeBlock = false;
            // Recording the rectangle here makes the next arrange compute a zero shift unless the
            // element moves again.
            ShapeExRenderSizeRefresh();
            if (isSizeChanged)
            {
                StartPoint = ShapeExRenderSize.TopLeft;
                EndPoint = ShapeExRenderSize.BottomRight;
            }

           
            FireInternalPointEvent();
            
            
            
            return base.ArrangeOverride(constraint);

        }

        /// <summary>
        /// Recursive helper for ArrangeOverride. Each node first records its current absolute
        /// rectangle, then shifts its own points by the group's delta and raises its point event;
        /// group nodes then recurse into their children.
        /// </summary>
        private void GroupMoveChange(ShapeEx item,double MarginX,double MarginY)
        {
            switch (item.ItemType)
            {
                case GroupTypes.item:
                    item.ShapeExRenderSizeRefresh();
                    for (int i = 0; i < item.Points.Count; i++)
                    {
                        item.Points[i] = new Point(item.Points[i].X + MarginX,
                            item.Points[i].Y + MarginY);
                    }
                    item.FireInternalPointEvent();
                    break;

                case GroupTypes.Group:
                    item.ShapeExRenderSizeRefresh();
                    for (int i = 0; i < item.Points.Count; i++)
                    {
                        item.Points[i] = new Point(item.Points[i].X + MarginX,
                            item.Points[i].Y + MarginY);
                    }
                    item.FireInternalPointEvent();
                    foreach (ShapeEx Sitem in item.Children)                    
                        GroupMoveChange(Sitem, MarginX, MarginY);
                    break;
            }

        }
        #endregion

        #region 마우스 이동
        /// <summary>
        /// Moves the element to the position that MainDraw.MoveShapeCore works out for the pointer,
        /// and returns true only when the Canvas position actually changed.
        /// </summary>
        public bool TransMove(Point pt, Rect TotalSize, PointCalcultypes Type, SizeChangeTypes SizeDirect = SizeChangeTypes.None)
        {            
            bool Result = false;

            bool isPointOut = true;
            Point ShapeMovePT = Frmmain.MoveShapeCore(this, pt,TotalSize, Type, ref isPointOut, SizeDirect);

            // MoveShapeCore clears isPointOut to reject the move; the element stays where it is
            // and false is returned.
            if (!isPointOut)
                return Result;
                       
            
            double beforeX = Canvas.GetLeft(this);
            double beforeY = Canvas.GetTop(this);


            if (beforeX != ShapeMovePT.X || beforeY != ShapeMovePT.Y)
            {
                Canvas.SetLeft(this, ShapeMovePT.X);
                Canvas.SetTop(this, ShapeMovePT.Y);
                // Arranging straight away with the recorded size makes ArrangeOverride run now, so
                // the points follow the new Canvas position before the next frame.
                this.Arrange(new Rect(ShapeMovePT.X, ShapeMovePT.Y, ShapeExRenderSize.Width, ShapeExRenderSize.Height));                                                 
                Result = true;
            }
            else
            {
                // No movement: only the snapshot of the current points is refreshed.
                BeforePointRefresh(true);
                Result = false;
            }


            return Result;
        }
        #endregion
       

        #region 사이즈를 변경하면서 각축 및 그룹 그리기
        /// <summary>
        /// Ungrouped shapes are rebuilt with InitPointItem without clearing group children, and
        /// grouped ones with InitPointGroup, which places them relative to their parent group.
        /// </summary>
        public void TransMoveSize(HwCommList<Point> Data, bool isParentGroup, GroupTypes m_ShapeMODE = GroupTypes.item, bool isShapeExRenderSizeSave = true)
        {
            if(!isParentGroup)
            {
                InitPointItem(Data, m_ShapeMODE,false, isShapeExRenderSizeSave);
            }
            else           
            {
                InitPointGroup(Data);
            }
        }
        #endregion

        #region 이벤트용 좌표 변환
        /// <summary>
        /// Copies the current points into BeforePoints unless a direct point edit is pending. While
        /// loaded and not moving, an image preview allows a copy only when SizeForeceRefesh is set,
        /// so repeated measure passes during a preview keep the first snapshot.
        /// </summary>
        public void BeforePointRefresh(bool isMove)
        {
            if (isLinesPointChangeBlock)
                return;

            if (!this.IsLoaded)        
                CoreBeforePointRefresh();        
            else
            { 
                if (isMove)
                    CoreBeforePointRefresh();
                else
                {
                    if (Frmmain != null)
                    {
                        if (Frmmain.ImagePreview)
                        {
                            if (SizeForeceRefesh)
                            {
                                CoreBeforePointRefresh();
                                SizeForeceRefesh = false;
                            }
                        }
                        else
                        {
                            CoreBeforePointRefresh();                            
                        }
                    }
                    else
                    {
                        CoreBeforePointRefresh();
                    }
                }
            }

        }

        public void CoreBeforePointRefresh()
        {
            // Refills BeforePoints with copies of the current vertices and copies the recorded
            // rectangle, so later edits to Points leave this snapshot intact.
            if (BeforePoints.Count != 0)
                BeforePoints.Clear();
            foreach (Point pt in Points)
                BeforePoints.Add(new Point(pt.X, pt.Y));
            BeforeShapeExRenderSize = new Rect(ShapeExRenderSize.X, ShapeExRenderSize.Y, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
        }


        public HwCommList<Point> BeforePoints = new HwCommList<Point>();
        public Rect BeforeShapeExRenderSize = new Rect();
        #endregion

        #region 컨트롤 사이즈 및 Points 설정
        /// <summary>
        /// Backing list shared by Points, StartPoint and EndPoint. Assigning Points, InitPointItem
        /// or InitPointGroup replaces the reference itself, so callers that passed a list keep
        /// sharing it with this element.
        /// </summary>
        public HwCommList<Point> _Points = new HwCommList<Point>();
        public HwCommList<Point> Points
        {
            get { return _Points; }
            set { _Points = value; }
        }



        /// <summary>
        /// Takes points 0 and 1 as opposite corners. The element's Canvas left/top are then set as
        /// distances from the parent group's Canvas position, and Width/Height from the corners.
        /// Needs at least two points.
        /// </summary>
        public void   InitPointGroup(HwCommList<Point> m_Points)
        {
            _Points = m_Points;            
            StartPoint = _Points[0];
            EndPoint = _Points[1];

            ShapeExRenderSize = new Rect(StartPoint, EndPoint);

            // Example: parent group at (100,50) and corner rectangle at (130,70) give a local
            // Canvas position of (30,20).
            Point margin = InternalPointTrans(ShapeExRenderSize.Location);


            Canvas.SetLeft(this, margin.X);
            Canvas.SetTop(this, margin.Y);
            this.Width = ShapeExRenderSize.Width;
            this.Height = ShapeExRenderSize.Height;           
        }
                

        /// <summary>
        /// 밭아온 포인터 끝점 시작점을 정리함
        /// </summary>
        public void InitPointItem(HwCommList<Point> m_Points, GroupTypes _ShapeMODE= GroupTypes.item,bool isGroupClear=true, bool isShapeExRenderSizeSave=true)
        {
            // Adopts the given list as Points and works out the bounding rectangle for the shape
            // kind. It then optionally stores that rectangle as ShapeExRenderSize and places the
            // element there on its parent Canvas. Placement is skipped if the rectangle's left or
            // top is NaN or infinite.
            Rect TotalSize = new Rect();

            ItemType = _ShapeMODE;            
            _Points = m_Points;


            switch (ItemType)
            {
                case GroupTypes.item:
                    if (DrawType == InsertTypes.MultiLine||DrawType==InsertTypes.Polygon)
                    {                        
                        // Multi-point shapes take their rectangle from the whole vertex list;
                        // rectangle-like shapes use only points 0 and 1.
                        TotalSize = iasm.MathEx.Point_RectPointofRange(_Points);
                        if(!isShapeExRenderSizeSave)
                        {

                            // When the caller asked not to save the rectangle and the vertices
                            // still fill the same box, only the point event and a redraw are
                            // needed. A different box still replaces ShapeExRenderSize here,
                            // despite the flag.
                            if(ShapeExRenderSize.TopLeft == TotalSize.TopLeft && ShapeExRenderSize.BottomRight== TotalSize.BottomRight)
                            {
                                FireInternalPointEvent();
                                this.InvalidateVisual();
                            }
                            else
                                ShapeExRenderSize = TotalSize;
                        }

                    }
                    else if(DrawType == InsertTypes.Line)
                    {                        
                        StartPoint = _Points[0];
                        EndPoint = _Points[1];
                        ShapeExRenderSize = TotalSize = iasm.MathEx.Point_RectPointofRange(_Points);                                                    
                    }
                    else
                    {
                        StartPoint = _Points[0];
                        EndPoint = _Points[1];
                        // Rect from two points is normalised: (50,40) and (10,10) give X 10, Y 10,
                        // Width 40, Height 30, so the corners may be given in any order.
                        TotalSize = new Rect(StartPoint, EndPoint);
                    }


                    break;
                case GroupTypes.Group:
                    _Points = m_Points;
                    StartPoint = _Points[0];
                    EndPoint = _Points[1];                   
                    TotalSize = new Rect(StartPoint, EndPoint);
                    // Group rebuilds drop existing children unless the caller passes isGroupClear
                    // false, as TransMoveSize does.
                    if(isGroupClear)
                        Children.Clear();
                        break;
            }

            if(isShapeExRenderSizeSave)
                ShapeExRenderSize = TotalSize;


            // An empty or invalid rectangle leaves the element's current Canvas position and size
            // as they are.
            if (ExtensionObject.isNaNOrInfinity(TotalSize.Left) || ExtensionObject.isNaNOrInfinity(TotalSize.Top))           
                return;
            Canvas.SetLeft(this, TotalSize.Left);
            Canvas.SetTop(this, TotalSize.Top);
            this.Width = TotalSize.Width;
            this.Height = TotalSize.Height;
        }

        public Action<ShapeEx> InternalPointChangeEvent = null;

        /// <summary>
        /// Raised only when Frmmain is assigned, so points that change before the element joins a
        /// MainDraw raise nothing.
        /// </summary>
        private void FireInternalPointEvent()
        {
            if(Frmmain!=null)
            {
                if (InternalPointChangeEvent != null)
                    InternalPointChangeEvent(this);
            }
        }

        /// <summary>
        /// Index 0 of Points; with an empty list the getter returns (0,0) and the setter does
        /// nothing.
        /// </summary>
        public Point StartPoint
        {
            get
            {
                if (_Points.Count != 0)
                    return _Points[0];
                else
                    return new Point(0, 0);
            }
            set
            {               
                if (_Points.Count != 0)
                    _Points[0] = value;
            }
        }

        /// <summary>
        /// Index 1 of Points, with the same empty-list behaviour as StartPoint.
        /// </summary>
        public Point EndPoint
        {
            get
            {
                if (_Points.Count != 0)                
                    return _Points[1];                
                else
                    return new Point(0,0);                
            }
            set
            {                
                if (_Points.Count != 0)
                    _Points[1] = value;
            }
        }

        /// <summary>
        /// 한개의 도형에 대한 내부좌표로 변화
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        private Point InternalPointTrans(Point pt)
        {            
            // The reference is the parent group's Canvas position. With no parent, or an unset NaN
            // coordinate, it is this shape's recorded rectangle corner instead. The result is the
            // absolute distance on each axis.
            Point marginPoint = new Point(Double.NaN, Double.NaN);
            if (ParentGroup != null)
                marginPoint = new Point(Canvas.GetLeft(ParentGroup), Canvas.GetTop(ParentGroup));

            if (Double.IsNaN( marginPoint.X))
                marginPoint.X = ShapeExRenderSize.X;
            if (Double.IsNaN(marginPoint.Y))
                marginPoint.Y = ShapeExRenderSize.Y;

            // Example: reference (100,50) and point (130,40) give (30,10); a point left of or
            // above the reference also comes out positive.
            return new Point((Math.Abs(marginPoint.X - pt.X)), (Math.Abs(marginPoint.Y - pt.Y)));
        }

        private double InternalXaxis(double X)
        {          
            return Math.Abs(Canvas.GetLeft(this)-X);                        
        }

        private double InternalYaxis(double Y)
        {            
            return Math.Abs(Canvas.GetTop(this)-Y);
        }

        


          /// <summary>
          /// 내부 도형의 기준점을 절대 좌표로 해주는 역할        
          /// </summary>
          /// <param name="pt"></param>
          /// <returns></returns>
        public Point OutPointTrans(Point pt)
        {

            // Adds this element's Canvas offset to a local point. For a grouped shape it also adds
            // the Canvas offset of the ShapeEx that holds its parent canvas. Example: that holder
            // at (100,50), this at (20,10), local (5,5) gives (125,65).
            if (isParentGroup)
            {

                Canvas CanvasParent = Parent as Canvas;
                ShapeEx ShapeParentGroupP = CanvasParent.Parent as ShapeEx;
                Point ShapeParentGroup = new Point(Canvas.GetLeft(ShapeParentGroupP), Canvas.GetTop(ShapeParentGroupP));
                Point ShapeItemGroup = new Point(Canvas.GetLeft(this), Canvas.GetTop(this)); ;
                return new Point(ShapeParentGroup.X + ShapeItemGroup.X + pt.X, ShapeParentGroup.Y + ShapeItemGroup.Y + pt.Y);
            }
            else
            {
                return new Point((Canvas.GetLeft(this) + pt.X), (Canvas.GetTop(this) + pt.Y));
            }
        }

        private double OutXaxis(double X)
        {
            return Math.Abs(Canvas.GetLeft(this)+X);
        }

        private double OutYaxis(double Y)
        {
            return Math.Abs(Canvas.GetTop(this)+Y);
        }

        public double GroupBoxGetLeft()
        {
            return Canvas.GetLeft(this);            
        }

        public double GroupBoxGetTop()
        {
            return Canvas.GetTop(this);
        }

        public double GroupBoxParentLeft()
        {
            // Reads the Canvas left of the ShapeEx that holds this element's parent canvas; it
            // expects that chain to exist.
            Canvas ParentCav = Parent as Canvas;
            ShapeEx ParentGroup = ParentCav.Parent as ShapeEx;
            return Canvas.GetLeft(ParentGroup);
        }

        public double GroupBoxParentTop()
        {
            Canvas ParentCav = Parent as Canvas;
            ShapeEx ParentGroup = ParentCav.Parent as ShapeEx;
            return Canvas.GetTop(ParentGroup);
        }
        #endregion

        #region 마우스 이동 리프레쉬
        public void MoveInitRect()
        {
            // Stores the rectangle at drag start so later move or resize steps can be measured
            // from a fixed origin.
            MouseStartRealRect = ShapeExRenderSize;
        }

        public void MoveForce(Point pt)
        {
            // Changes only the Canvas position; the next ArrangeOverride then shifts the points by
            // the difference.
            Canvas.SetLeft(this, pt.X);
            Canvas.SetTop(this,pt.Y);            
        }
        #endregion

        #region 그룹의 서브 아이템 좌표 값을 변경
        /// <summary>
        /// 서브도형의 컨트롤 사이즈와 좌표 갱신
        /// </summary>     
        public void ShapeExItemsLocationRefresh(Point BeforePoint, Point CurrentPoint)
        {
            // For each direct child the absolute rectangle is recorded first. Line children are
            // shifted by the pointer delta (CurrentPoint minus BeforePoint); other children take
            // their corners from that rectangle.
            foreach (ShapeEx item in Children)
            {
                item.ShapeExRenderSizeRefresh();

                if (item.DrawType == InsertTypes.Line)
                {
                    double rX = CurrentPoint.X - BeforePoint.X;
                    double rY = CurrentPoint.Y - BeforePoint.Y;

                    for (int i = 0; i < item.Points.Count; i++)
                        item.Points[i] = new Point(item.Points[i].X + rX, item.Points[i].Y + rY);
                }
                else
                {
                    item.StartPoint = item.ShapeExRenderSize.TopLeft;
                    item.EndPoint = item.ShapeExRenderSize.BottomRight;
                }

                item.FireInternalPointEvent();
            }
        }
        #endregion

        /// <summary>
        /// 도형을 스케일링 해서 출력하는 방법
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="XScale"></param>
        /// <param name="YScale"></param>
        /// <returns></returns>
        private  HwCommList<Point> ShapeScaleCalcul(HwCommList<Point> pts, double XScale, double YScale)
        {

            HwCommList<Point> Result = new HwCommList<Point>();
           

            foreach (Point pt in pts)
            {
                Point ptnew = pt;

                // Each axis is scaled only by a finite, non-negative factor; otherwise that
                // coordinate is copied unchanged. Example: (10,20) with XScale 2 and YScale NaN
                // gives (20,20).
                if (!Double.IsInfinity(XScale) && !Double.IsNaN(XScale) && XScale >= 0)
                    ptnew.X = pt.X * Math.Abs(XScale);
                
                if (!Double.IsInfinity(YScale) && !Double.IsNaN(YScale) && YScale >= 0)
                    ptnew.Y = pt.Y * Math.Abs(YScale);
                
                Result.Add(ptnew);


            }


            return Result;
        }


        public void RefreshInternalSize()
        {
        }


        

        #region ShapeExRenderSize 재계산
        
        /// <summary>
        /// 로컬 Left 좌표
        /// </summary>
        /// <param name="item"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        private void  CoreLeftTopGet(ShapeEx item,ref double X, ref double Y)
        {                        
            // Adds the Canvas left/top of every ancestor group, from the nearest to the root, onto
            // X and Y. Example: parent at (10,5) under a root at (100,50) adds (110,55). With no
            // parent the values are left unchanged.
            ShapeEx Parent = item.ParentGroup;
            if (Parent == null)
            {
                return;
            }

            X += Canvas.GetLeft(Parent);
            Y += Canvas.GetTop(Parent);

            while(true)
            {
                if (Parent.ParentGroup != null)
                {
                    Parent = Parent.ParentGroup;
                    X += Canvas.GetLeft(Parent);
                    Y += Canvas.GetTop(Parent);
                }
                else
                {
                    break;
                }
            }
        }
        

        #endregion

        public void ShapeExRenderSizeRefresh()
        {
            // A grouped shape's Canvas position is local to its group, so the ancestor offsets are
            // added to give an absolute rectangle; top-level shapes use their Canvas position
            // directly.
            if(isParentGroup)
            {
                double left = 0;
                double Top = 0;                              

                CoreLeftTopGet(this, ref left, ref Top);

                ShapeExRenderSize = new Rect(left+ Canvas.GetLeft(this), Top + Canvas.GetTop(this), this.Width, this.Height);
                
            }else
                ShapeExRenderSize = new Rect(Canvas.GetLeft(this), Canvas.GetTop(this), this.Width, this.Height);
        }

        #region 최종그릴때 위치잡기
        /// <summary>
        /// 실제 그려주는 도형
        /// </summary>
        public Rect InternalRenderSize
        {
            // A grouped line is drawn from its endpoints, made relative to MainDraw's current
            // position for the shape and then to the parent group. Every other case draws a
            // rectangle of the recorded size at the element's origin.
            get
            {                
                if (isParentGroup)
                {                   

                    if (DrawType == InsertTypes.Line)
                    {
                        Point BeforePoint = Frmmain.GetCurrentPos(this);

                        Point BeforeStartPoint;
                        BeforeStartPoint = new Point(StartPoint.X - BeforePoint.X,StartPoint.Y - BeforePoint.Y);

                        Point BeforeEndPoint;
                        BeforeEndPoint = new Point(EndPoint.X - BeforePoint.X, EndPoint.Y - BeforePoint.Y);

                        return new Rect(InternalPointTrans(BeforeStartPoint), InternalPointTrans(BeforeEndPoint));
                       
                        
                    }
                   else
                        return new Rect(new Point(0, 0), ShapeExRenderSize.Size);
                }
                else
                    return new Rect(new Point(0, 0), ShapeExRenderSize.Size);           
            }
        }




        #endregion

        #region 마우스 좌상단 하우단 아이템 사이즈 변경                
        
        /// <summary>
        /// Resizes one side by pt from the size at drag start. LEFT and TOP shrink by pt and are
        /// applied only if the result stays positive: width 100 with pt 30 gives 70, pt 120 is
        /// ignored. BOTTOM and RIGHT grow by pt only while the far edge stays within
        /// MainDraw.ScreenSize. Canvas position is not changed here.
        /// </summary>
        public void SizeShape(double pt, Rect TotalSize, SizeChangeTypes Types)
        {
            switch (Types)
            {
                case SizeChangeTypes.LEFT:
                    double LeftWidth = TotalSize.Width - pt;
                    if (LeftWidth > 0)
                        this.Width = TotalSize.Width - pt;
                    break;
                case SizeChangeTypes.TOP:
                    double TopHeight = TotalSize.Height - pt;
                    if (TopHeight > 0)
                        this.Height = TotalSize.Height - pt;
                    break;
                case SizeChangeTypes.BOTTOM:
                    double BottomHeight = TotalSize.Bottom + pt;
                    if (BottomHeight <= Frmmain.ScreenSize.Height)
                        this.Height = TotalSize.Height + pt;
                    break;
                case SizeChangeTypes.RIGHT:
                    double RightWidth = TotalSize.Right + pt;
                    if (RightWidth <= Frmmain.ScreenSize.Width)
                        this.Width = TotalSize.Width + pt;
                    break;
            }
        }

        public void SizeShapeRateConstant(double pt, Rect TotalSize, SizeChangeTypes Types)
        {
            // The same pt is added to (or taken from) both width and height, and the change is
            // applied only when both dimensions pass the check: width 100 and height 50 grown by
            // 20 become 120 and 70.
            if (Types == SizeChangeTypes.RIGHT || Types == SizeChangeTypes.BOTTOM)
            {                
                double BottomnRate = TotalSize.Right + pt;
                double BottomHeight = TotalSize.Bottom + pt;
                if (BottomnRate <= Frmmain.ScreenSize.Width)
                {
                    if (BottomHeight <= Frmmain.ScreenSize.Height)
                    {
                        this.Width = TotalSize.Width + pt;
                        this.Height = TotalSize.Height + pt;
                    }
                }
            }
            else
            {
                double LeftWidth = TotalSize.Width - pt;
                double LeftHeight = TotalSize.Height - pt;
                if (LeftWidth > 0)
                {
                    if (LeftHeight > 0)
                    {
                        this.Width = TotalSize.Width - pt;
                        this.Height = TotalSize.Height - pt;
                    }
                }
            }
        }
        #endregion

        #region 선택 여부 확인
        private bool _IsSelected = false;
        public bool IsSelected
        {
            get { return _IsSelected; }
            set
            {                
                _IsSelected=value;
            }
        }
        #endregion

        #region 도형 잠그기
        /// <summary>
        /// Lock state lives in each item's graphics layer, not in the element. The getter returns
        /// false when no layer is found, and the setter writes the value into every layer beneath a
        /// group.
        /// </summary>
        public Boolean isFixed
        {
            get
            {
                bool Result = false;

                CoreFixGroupCheck(this, ref Result);
                return Result;
            }
            set
            {
                CoreFixGroup(this, value);
            }
        }

        private bool CoreFixGroupCheck(ShapeEx CheckItem, ref bool Result)
        {
            bool result = false;
            // Returns true only for an item whose layer was found and read into Result. For a
            // group, children are checked in order, and the loop stops once a direct item child
            // supplies its layer's value.
            switch (CheckItem.ItemType)
            {
                case GroupTypes.item:
                    if (CheckItem.ObjectData != null)
                    {
                        BD_GraphicsLayer GraphicLayer = sydetro.Type.BD_DEFINE.Target_GetGraphicsLayerItem(CheckItem.ObjectData);
                        if(GraphicLayer!=null)
                        {
                            Result = GraphicLayer.isFixed;
                            result = true;
                        }
                    }

                    break;

                case GroupTypes.Group:
                    
                    
                    if (CheckItem.Children.Count != 0)
                    {

                        for (int j = 0; j < CheckItem.Children.Count; j++)
                        {
                            ShapeEx Lb = CheckItem.Children[j] as ShapeEx;                            
                            if (Lb == null)
                                continue;
                            
                            if(CoreFixGroupCheck(Lb,ref Result))
                            {
                                break;
                            }
                        }
                    }

                    
                    break;
            }

            return result;
        }

        private void CoreFixGroup(ShapeEx CheckItem,bool Value)
        {
            switch (CheckItem.ItemType)
            {
                // Writes the flag into the item's layer, or recursively into all descendant items;
                // children that are not ShapeEx, or items with no data or layer, are skipped.
                case GroupTypes.item:
                    
                    if (CheckItem.ObjectData != null)
                    {
                        BD_GraphicsLayer GraphicLayer = sydetro.Type.BD_DEFINE.Target_GetGraphicsLayerItem(CheckItem.ObjectData);
                        if(GraphicLayer!=null)
                            GraphicLayer.isFixed = Value;
                    }

                    break;
                case GroupTypes.Group:
                    if (CheckItem.Children.Count != 0)
                    {
                        for (int j = 0; j < CheckItem.Children.Count; j++)
                        {
                            ShapeEx Lb = CheckItem.Children[j] as ShapeEx;

                            if (Lb == null)
                                continue;

                            CoreFixGroup(Lb,Value);
                        }
                    }
                    break;
            }
        }

        public void FixedPinRefresh()
        {                        
            // When pins are on, an existing PinAdorner on this element is redrawn, or one is added
            // if none exists. When pins are off, every PinAdorner on this element is removed.
            // Requires Frmmain to be assigned.
            if(Frmmain.isFixPinShow)
            {
                if(AdornerLayerManger==null)
                    AdornerLayerManger = AdornerLayer.GetAdornerLayer(this);
                if(AdornerLayerManger!=null)
                {
                    Adorner[] Adorns = AdornerLayerManger.GetAdorners(this);
                    bool isRefresh = false;
                    if(Adorns!=null)
                    {
                        foreach(Adorner Adorn in Adorns)
                        {
                            PinAdorner Pn = Adorn as PinAdorner;
                            if (Pn == null)
                                continue;
                            Pn.Refresh();
                            isRefresh = true;
                        }
                    }

                    // Covers both an empty adorner list and a list with no PinAdorner, so each
                    // element gets at most one pin adorner from this path.
                    if (!isRefresh)
                    {
                        PinAdorners = new PinAdorner(this,this,Frmmain);
                        AdornerLayerManger.Add(PinAdorners);
                    }
                }
            }
            else
            {
                if (AdornerLayerManger != null)
                {
                    Adorner[] Adorns = AdornerLayerManger.GetAdorners(this);

                    if (Adorns != null)
                    {
                        if (Adorns.Length != 0)
                        {
                            foreach (Adorner Adorn in Adorns)
                            {
                                PinAdorner Pn = Adorn as PinAdorner;
                                if (Pn == null)
                                    continue;
                                Pn.Dispose();
                                AdornerLayerManger.Remove(Pn);
                            }                              
                        }
                    }
                    
                    
                    // The cached layer is kept while MainDraw's object-visible or object-address
                    // display is on; otherwise it is dropped and looked up again next time.
                    if (Frmmain.ALLisObjectVisable
                        || Frmmain.ALLisObjectAddress)
                    {
                    }
                    else
                    {
                        AdornerLayerManger = null;
                    }
                }
            }
            
        }

        /// <summary>
        /// 인스팩터 에서 잠거 핀의 표시할것이냐?
        /// </summary>
        public Boolean isFixedPinVisable
        {
            set
            {
                // The assigned value is not stored; assigning anything just re-evaluates
                // MainDraw.isFixPinShow.
                FixedPinRefresh();
            }
        }

        private PinAdorner PinAdorners = null;
        public bool isFixedMouseOver = false;

        #endregion

        #region 현재 색인 도형
        /// <summary>
        /// 도형의 컨텐츠 타입
        /// </summary>
        private BD_InsertLargeTypes _DrawLargeType = BD_InsertLargeTypes.Graphics;
        public BD_InsertLargeTypes DrawLargeType
        {
            get { return _DrawLargeType; }
            set { _DrawLargeType = value; }
        }


        private InsertTypes _DrawType = InsertTypes.Line;
        /// <summary>
        /// 현제 도형의 색인
        /// </summary>
        public InsertTypes DrawType
        {
            get { return _DrawType; }
            set { _DrawType = value; }
        }
        #endregion

        #region 부모 MAIN
        public MainDraw Frmmain
        {
            get { return _Frmmain; }
            set { _Frmmain = value; }
        }
        #endregion

        #region KEY 콘트롤의 종류 색인
        private string _Key = "";
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        #endregion

        #region 마우스 더블클릭
        bool _isMouseDoubleClick = false;
        public bool isMouseDoubleClick
        {
            get { return _isMouseDoubleClick; }
            set { _isMouseDoubleClick = value; }
        }
        #endregion

        #region 콘트롤의 텍스트 리프래쉬
        public Action<ShapeEx> RefreshTextAction = null;
        public void RefreshText()
        {
            if (RefreshTextAction != null)
                RefreshTextAction(this);
        }

        #endregion

        #region 도형의 데이터
        /// <summary>
        /// 데이터 객체
        /// </summary>
        public EditorCommStruct ObjectData
        {
            get { return _ObjectData; }
            set { _ObjectData = value; }
        }
        #endregion

        #region 임시정보 저장

        /// <summary>
        /// Created lazily by SetTag or GetTag; SortedList keeps the keys ordered, so TagKeys
        /// returns them sorted.
        /// </summary>
        public SortedList<string, object> TagLists = null;

        public string[] TagKeys
        {
            get
            {
                if (TagLists == null)
                    return new string[0];
                return TagLists.Keys.ToArray();
            }
        }


        public void SetTag(string Key, object Data)
        {
            if (TagLists == null)
                TagLists = new SortedList<string, object>();
            if (TagLists == null)
                return;

            
            // An existing key is replaced, or removed when Data is null. A new key is added even
            // when Data is null.
            if (TagLists.ContainsKey(Key))
            { 
                TagLists.Remove(Key);
                if (Data != null)
                {
                    
                    TagLists.Add(Key, Data);
                }
            }
            else
            {                
                if (TagLists == null)
                    return;
                TagLists.Add(Key, Data);
            }
        }

        public object GetTag(string Key)
        {
            // A blank key returns null before the list is touched; otherwise a missing key also
            // gives null.
            if (Key.ToTrim() == "")
                return null;

            object Result = null;
            if (TagLists == null)
                TagLists = new SortedList<string, object>();
            if (TagLists == null)
                return Result;


            if (TagLists.ContainsKey(Key))
                Result = TagLists[Key];

                return Result;
        }


        public bool RemoveTag(string Key)
        {
            if (TagLists == null)
                return false;
            return TagLists.Remove(Key);
        }


        public string GetTagString(string Key)
        {
            
            if (Key.ToTrim() == "")
                return "";

            // Missing keys and null values both come back as an empty string.
            object Result = GetTag(Key);
            if (Result == null)
                return "";

            return Result.ToString();
        }
        #endregion

        public bool isParentGroup = false;

        #region 부모 그룹의 최상단 객체 가져오기
        public ShapeEx TopParentGroup
        {
            get
            {
                ShapeEx Result = null;

                // Follows ParentGroup to the outermost group; returns null when this element has
                // no parent group.
                if(ParentGroup!=null)
                {
                    Result = ParentGroup;

                     while(true)
                     {
                        if (Result.ParentGroup != null)
                        {
                            Result = Result.ParentGroup;
                        }
                        else
                        {
                            break;
                        }

                     }

                    
                }


                return Result;
            }
            
        }
        #endregion

        #region 그룹의 ID 키
        private string _GroupKey = "";
        public string GroupKey
        {
            get { return _GroupKey; }
            set { _GroupKey = value; }
        }


        public void GroupSubitem(ShapeEx item,string Key)
        {
            // Passes the key down to every leaf item in the subtree, so items nested at any depth
            // raise their own group-ID event; groups raise none themselves.
            switch (item.ItemType)
            {
                case GroupTypes.item:
                    item.FireEventGroupIDChanged(Key);
                    break;
                case GroupTypes.Group:
                    foreach (ShapeEx Lb in item.Children)
                        GroupSubitem(Lb,Key);
                    break;
            }
        }

        public Action<string> EventGroupIDChanged = null;
        private void FireEventGroupIDChanged(string Key)
        {
            if (EventGroupIDChanged != null)
                EventGroupIDChanged(Key);
        }

        public void GroupChildAdd(ShapeEx item)
        {
            this.Children.Add(item);
        }
        #endregion

        #region 도형의 각 스케일의 수치를 지정하는 방법
        /// <summary>
        /// 객체 및 화면의 스케일 수치를 지정합니다.
        /// </summary>
        public BD_AngleInfo BeforeAngle = new BD_AngleInfo();
        public AngleTypes BeforeAngleTypes = AngleTypes.None;
        public AngleTypes AfterAngleTypes = AngleTypes.None;

        public Action<List<ShapeEx>> EventMoveChanged = null;

        /// <summary>
        /// 도형의 스케일 각도 변경
        /// </summary>
        public void SETAngle(BD_AngleInfo m_Angle,AngleTypes AngleType)
        {
            // Rotates or mirrors the shape's points about the centre of its recorded rectangle,
            // and adjusts the start and end angles of arc, chord and fan data to match. The new
            // points are applied without the layout rescale, and the angle-change event is raised.
            // Nothing happens without ObjectData.
            if (ObjectData == null)
                return;

            
            AfterAngleTypes = AngleType;

            Angle = m_Angle;
            Angle.Used = true; //인스팩터 스케일
            float Rotate = 0f;
            AngleChangeTypes Types = AngleChangeTypes.Angle;
            // Right and Left keep Angle within 0 to 270 in 90-degree steps (270 + 90 wraps to 0, 0
            // - 90 to 270); Hori and Verti flip the sign of ScaleX or ScaleY.
            switch (AngleType)
            {
                case AngleTypes.Right:
                    
                    Angle.Angle += 90f;
                    if (Angle.Angle >= 360)
                        Angle.Angle = 0;

                    Rotate = 90f;
                    Types = AngleChangeTypes.Angle;                   
                    break;
                case AngleTypes.Left:
                   
                    Angle.Angle -= 90f;
                    if (Angle.Angle < 0)
                        Angle.Angle = 270;

                    Rotate = -90f;
                    Types = AngleChangeTypes.Angle;
                    
                    break;
                case AngleTypes.Hori:

                    Angle.ScaleX = -Angle.ScaleX;
                    Types = AngleChangeTypes.Reverse;

                    Rotate = 90;
                    break;
                case AngleTypes.Verti:

                    Angle.ScaleY = -Angle.ScaleY;
                    Types = AngleChangeTypes.Reverse;
                    Rotate = -90;
                    break;
            }

            // BeforeAngle is copied after the change above, so it holds the new orientation.
            BeforeAngle =  iasm.Convert.CopyHwCommStruct<sydetro.Type.BD_AngleInfo>(Angle);


            Rect TotalSize = new Rect(ShapeExRenderSize.TopLeft, ShapeExRenderSize.BottomRight);

            // The pivot is the centre of the recorded rectangle: a rectangle at (10,20) sized 100
            // by 40 turns or mirrors about (60,40).
            Point Middle = new Point(TotalSize.X + (TotalSize.Width / 2), TotalSize.Y + (TotalSize.Height / 2));
            HwCommList<Point> PANS = new HwCommList<Point>();
            switch (Types)
            {
                case AngleChangeTypes.Angle:                   
                    // WPF RotateTransform turns clockwise on screen for positive angles, so Right
                    // (+90) turns the points clockwise and Left (-90) counter-clockwise.
                    RotateTransform rotation = new RotateTransform(Rotate, Middle.X, Middle.Y);

                    foreach (Point pt in Points)
                        PANS.Add(rotation.Transform(pt));

                    if (ObjectData.GetType() == typeof(sydetro.Type.BD_DrawArc))
                    {
                        sydetro.Type.BD_DrawArc AData = ObjectData as sydetro.Type.BD_DrawArc;
                        // The arc's start moves by the opposite of the rotation and is brought
                        // back into range. Example: start 45 turned right by 90 gives -45, stored
                        // as 315; start 300 turned left gives 390, stored as 30.
                        AData.StartAngle -= Rotate;

                        if (AData.StartAngle < 0)
                            AData.StartAngle = Math.Abs(360 - Math.Abs(AData.StartAngle));
                        else if (AData.StartAngle >= 360)
                            AData.StartAngle = Math.Abs(360 - Math.Abs(AData.StartAngle));

                        // An end angle of 360 is treated as 0 before subtracting, so a full end at
                        // 360 turned right becomes 270 rather than staying 360.
                        if (AData.EndAngle == 360)
                            AData.EndAngle = 0;
                        AData.EndAngle -= Rotate;

                        if (AData.EndAngle < 0)
                            AData.EndAngle = Math.Abs(360 - Math.Abs(AData.EndAngle));
                        else if (AData.EndAngle >= 360)
                            AData.EndAngle = Math.Abs(360 - Math.Abs(AData.EndAngle));
                    }
                    else if (ObjectData.GetType() == typeof(sydetro.Type.BD_DrawChord))
                    {
                        sydetro.Type.BD_DrawChord AData = ObjectData as sydetro.Type.BD_DrawChord;
                        AData.StartAngle -= Rotate;

                        if (AData.StartAngle < 0)
                            AData.StartAngle = Math.Abs(360 - Math.Abs(AData.StartAngle));
                        else if (AData.StartAngle >= 360)
                            AData.StartAngle = Math.Abs(360 - Math.Abs(AData.StartAngle));

                        if (AData.EndAngle == 360)
                            AData.EndAngle = 0;
                        AData.EndAngle -= Rotate;

                        if (AData.EndAngle < 0)
                            AData.EndAngle = Math.Abs(360 - Math.Abs(AData.EndAngle));
                        else if (AData.EndAngle >= 360)
                            AData.EndAngle = Math.Abs(360 - Math.Abs(AData.EndAngle));

                    }else if (ObjectData.GetType() == typeof(sydetro.Type.BD_DrawFan))
                    {
                        sydetro.Type.BD_DrawFan AData = ObjectData as sydetro.Type.BD_DrawFan;
                        AData.StartAngle -= Rotate;

                        if (AData.StartAngle < 0)
                            AData.StartAngle = Math.Abs(360 - Math.Abs(AData.StartAngle));
                        else if (AData.StartAngle >= 360)
                            AData.StartAngle = Math.Abs(360 - Math.Abs(AData.StartAngle));

                        if (AData.EndAngle == 360)
                            AData.EndAngle = 0;
                        AData.EndAngle -= Rotate;

                        if (AData.EndAngle < 0)
                            AData.EndAngle = Math.Abs(360 - Math.Abs(AData.EndAngle));
                        else if (AData.EndAngle >= 360)
                            AData.EndAngle = Math.Abs(360 - Math.Abs(AData.EndAngle));

                    }

                    break;
                case AngleChangeTypes.Reverse:

                    // Mirrors each point across the centre line. Example: with centre X 50, X 80
                    // becomes 20, X 20 becomes 80, and X 50 stays.
                    for(int i=0; i < Points.Count;i++)
                    {
                        Point pt = Points[i];
                        switch (AngleType)
                        {
                            case AngleTypes.Hori:                                
                                if (pt.X > Middle.X)
                                {
                                    pt.X = Middle.X - Math.Abs(Points[i].X - Middle.X);
                                }
                                else if (Points[i].X < Middle.X)
                                {
                                    pt.X = Middle.X + Math.Abs(Points[i].X - Middle.X);
                                }
                                break;
                            case AngleTypes.Verti:
                                if (pt.Y > Middle.Y)
                                {
                                    pt.Y = Middle.Y - Math.Abs(Points[i].Y - Middle.Y);
                                }
                                else if (Points[i].Y < Middle.Y)
                                {
                                    pt.Y = Middle.Y + Math.Abs(Points[i].Y - Middle.Y);
                                }
                                break;
                        }

                        PANS.Add(pt);
                    }

                    if (ObjectData.GetType() == typeof(sydetro.Type.BD_DrawArc))
                    {
                        sydetro.Type.BD_DrawArc AData = ObjectData as sydetro.Type.BD_DrawArc;

                        float startRateData = AData.StartAngle;
                        float endRateData = AData.EndAngle;
                        // Mirroring swaps direction, so the mapped start becomes the end and the
                        // mapped end becomes the start.
                        AData.EndAngle = PanArcChrodCalculAngle(AngleType, startRateData);
                        AData.StartAngle = PanArcChrodCalculAngle(AngleType, endRateData);                    
                    }

                    else if (ObjectData.GetType() == typeof(sydetro.Type.BD_DrawChord))
                    {
                        sydetro.Type.BD_DrawChord AData = ObjectData as sydetro.Type.BD_DrawChord;
                        float startRateData = AData.StartAngle;
                        float endRateData = AData.EndAngle;

                        AData.EndAngle = PanArcChrodCalculAngle(AngleType, startRateData);
                        AData.StartAngle = PanArcChrodCalculAngle(AngleType, endRateData);
                    }
                    else if (ObjectData.GetType() == typeof(sydetro.Type.BD_DrawFan))
                    {
                        sydetro.Type.BD_DrawFan AData = ObjectData as sydetro.Type.BD_DrawFan;
                        float startRateData = AData.StartAngle;
                        float endRateData = AData.EndAngle;
                        AData.EndAngle = PanArcChrodCalculAngle(AngleType, startRateData);
                        AData.StartAngle = PanArcChrodCalculAngle(AngleType, endRateData);
                    }

                    break;
            }

            // Set before TransMoveSize so the layout pass it triggers keeps the rotated points
            // instead of rescaling them against the old rectangle.
            isLinesPointChangeBlock = true;
            TransMoveSize(PANS, isParentGroup);
            this.InvalidateVisual();            
            FireEventAngleChanged(Angle);
        }

        private float PanArcChrodCalculAngle(AngleTypes AngleType,float ValueAngle)
        {
            float response = 0f;

            int angleData = 0;
            // Picks the quadrant of the angle, 1 to 4; an angle below 0 or above 360 matches none
            // and maps to 0.
            if (ValueAngle >= 0 && ValueAngle < 90)
                angleData = 1;
            else if (ValueAngle >= 90 && ValueAngle < 180)
                angleData = 2;
            else if (ValueAngle >= 180 && ValueAngle < 270)
                angleData = 3;
            else if (ValueAngle >= 270 && ValueAngle <= 360)
                angleData = 4;

            // Hori reflects across the vertical axis: quadrants 1 and 2 give 180 - angle, 3 and 4
            // give 540 - angle (30 becomes 150, 300 becomes 240). Verti reflects across the
            // horizontal axis: every quadrant gives 360 - angle (30 becomes 330, 200 becomes 160).
            switch (AngleType)
            {
                case AngleTypes.Hori:
                    switch (angleData)
                    {
                        case 1:
                            response  = 90 + (90 - ValueAngle);
                            break;
                        case 2:
                            response = 90 - (ValueAngle-90);
                            break;
                        case 3:
                            response = 270 + (270 - ValueAngle);
                            break;
                        case 4:
                            response = 270 - (ValueAngle - 270);
                            break;
                    }
                    break;
                case AngleTypes.Verti:
                    switch (angleData)
                    {
                        case 1:
                            response = 360 - ValueAngle;
                            break;
                        case 2:
                            response = 180 + (180-ValueAngle);
                            break;
                        case 3:
                            response = 180 - (ValueAngle-180);
                            break;
                        case 4:
                            response =  0 + (360 - ValueAngle);
                            break;
                    }
                    break;
            }

            return response;
        }

        /// <summary>
        /// 도형의무브 발생시 처리 방법 
        /// </summary>
        public void FireEventMoveChanged()
		{
            // Handlers always receive a new one-element list holding this shape.
            if (EventMoveChanged != null)
                EventMoveChanged(new List<ShapeEx>() { this });
		}        

        /// <summary>
        /// 실제 그리기 작업
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="ShapeExSize"></param>
        /// <param name="isRealPosDrawing"></param>
        public virtual void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, BDEditorViewTypes isRealPosDrawing = BDEditorViewTypes.Edit)
        {

        }


        #region 개체 리프래쉬
        /// <summary>
        /// 변경된 데이타에 대한 정보를 갱신합니다.
        /// </summary>        
        public virtual void RefreshItem()
        {
            FixedPinRefresh();
        }
        #endregion

        public virtual bool isMouseOverCheck(Point pt)
        {
            // Base hit test: a group reports a hit when any child does, and a single item reports
            // none unless a derived class overrides this.
            return CoreisMouseOverCheck(pt);
        }

        #region 속성 객체의 리프레쉬
        public virtual void DataRefesh(params object[] items)
        {

        }

        public virtual EditorCommStruct GetDrawData()
        {
            return null;
        }

        /// <summary>
        /// 원본에서 가져올때 서브 콘트롤 리로드
        /// </summary>
        /// <param name="m_DrawData"></param>
        public virtual void LoadData(EditorCommStruct m_DrawData)
        {

        }
        #endregion
        #endregion

        #region 마우스 무브
        /// <summary>
        /// 선라인의 마우스 커서및 변경
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            // Position is stored before the early returns, so it stays current even when no cursor
            // update runs.
            ShapeExMousePoint = e.GetPosition(this);
            if (Frmmain == null)
                return;


            // While a button is held the cursor is left as it is, and the base handler is not
            // called.
            if (e.LeftButton == MouseButtonState.Pressed || e.RightButton == MouseButtonState.Pressed)
                return;


            // Unlocked shapes show the move cursor over a hit and the arrow elsewhere; locked
            // shapes always show MainDraw's lock cursor.
            if (!isFixed)
            {
                if (!IsSelected)
                {
                    if (isMouseOverCheck(e.GetPosition(this)))
                    {             
                        this.Cursor = Cursors.SizeAll;

                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                }
                else
                {
                    if (isMouseOverCheck(ShapeExMousePoint))
                    {
                        this.Cursor = Cursors.SizeAll;
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                }
            }
            else
            {
                this.Cursor = Frmmain.LockCusor;
            }
            base.OnPreviewMouseMove(e);
        }


        private bool CoreisMouseOverCheck(Point pt)
        {

            // Locked shapes never report a hit. For a group, the child hit tests are the only
            // source of true.
            if (isFixed == false)
            {
                switch (ItemType)
                {
                    case GroupTypes.item:
                        
                        break;

                    case GroupTypes.Group:
                        if (GroupMouseOverCheck(pt))
                            return true;
                        break;
                }
            }

            return false;
            
        }

        private bool GroupMouseOverCheck(Point pt)
        {
            bool Result = false;
            // Assumes every child is a ShapeEx; the first child that reports a hit ends the loop.
            for (int i = 0; i < this.Children.Count; i++)
            {
                ShapeEx item = this.Children[i] as ShapeEx;
                if (item.isMouseOverCheck(pt))
                {
                    Result = true;
                    break;
                }
            }

            return Result;
        }
        #endregion
        
        

        #region 마우스 다운
        /// <summary>
        /// 마우스 클릭시 선택된 도형들의 드래그 이동 시작
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            // Starts a move-drag for the current selection. Nothing happens without a MainDraw or
            // when the shape is locked.
            if (Frmmain == null)
                return;

            if (!isFixed)
            {
               
                // A double click only sets the flag and returns without calling the base handler.
                if (e.ClickCount >= 2)
                {
                    isMouseDoubleClick = true;                    
                    return;
                }
                isMouseDoubleClick = false;

                #region 기타
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    // Shift-clicks and clicks with an empty selection start no drag.
                    if (!Keyboard.IsKeyDown(System.Windows.Input.Key.LeftShift)
                    && !Keyboard.IsKeyDown(System.Windows.Input.Key.RightShift))
                    {
                        if (Frmmain.SelectedItem.Count == 0)
                            return;

                        #region 컨트롤의 절대 좌표 가져오기

                        // The start point is in MainDraw's drawing-panel coordinates, so resize
                        // and move deltas from other selected shapes share one reference.
                        SizeChangeStartPT = TranslatePoint(e.GetPosition(this), Frmmain.DrawPannel);

                        for (int i = 0; i < Frmmain.SelectedItem.Count; i++)
                            Frmmain.SelectedItem[i].MoveInitRect();

                        MoveInitRect();

                        #endregion


                        Rect TotalSize = Frmmain.GetBoundingRectangle(Frmmain.SelectedItem);
                        // A zero-size selection, such as a horizontal line, is padded to 5 so the
                        // preview object has a visible area.
                        if (TotalSize.Width == 0)
                            TotalSize.Width = 5;

                        if (TotalSize.Height == 0)
                            TotalSize.Height = 5;


                        if (e.LeftButton == MouseButtonState.Pressed)
                        {
                            // The bounding rectangle at drag start is stored under
                            // "previewfirstsize" so the drag handling can compare against it
                            // later.
                            SetTag("previewfirstsize", TotalSize);
                            Frmmain.CreatePreviewObject(TotalSize);
                            Frmmain.ObjectMoveSetting(true);
                            Frmmain.OnDragOverTime = DateTime.Now;
                            DataObject DO = new DataObject("OBJECTADD", Frmmain.SelectedItem);
                            DO.SetData("item", this);
                            // DragDrop.DoDragDrop runs until the drag ends; the drop target
                            // receives the selection list under "OBJECTADD" and this shape under
                            // "item".
                            DragDrop.DoDragDrop(this, DO, DragDropEffects.Move | DragDropEffects.Copy);
                        }
                    }
                }
                #endregion
            }

            base.OnPreviewMouseDown(e);
        }
        #endregion
        /// <summary>
        /// 도형 사이즈 가로 측정
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public Rect GetBoundingBox(FrameworkElement f)
        {
            // Works out the element's on-canvas bounds after its RenderTransform. The DesiredSize
            // box is moved so the transform origin sits at (0,0), transformed, then moved back.
            // Example: left 10, size 20 by 10, origin (0.5,0.5): the box is shifted by (-20,-15)
            // before the transform and by (20,15) after it.
            Point location = new Point((double)f.GetValue(Canvas.LeftProperty), (double)f.GetValue(Canvas.TopProperty));
            Rect bounds = new Rect(location, f.DesiredSize);
            TranslateTransform trans = new TranslateTransform(-(location.X + f.RenderTransformOrigin.X * f.DesiredSize.Width), -(location.Y + f.RenderTransformOrigin.Y * f.DesiredSize.Height));
            bounds.Transform(trans.Value);
            bounds.Transform(f.RenderTransform.Value);
            bounds.Transform(new TranslateTransform(-trans.X, -trans.Y).Value);

            return bounds;
        }

        public Action<double,double> EventArcAnglChange = null;
        private void FireEventArcAnglChange(double StartAngle,double EndAngles)
        {
            if (EventArcAnglChange != null)
                EventArcAnglChange(StartAngle, EndAngles);
        }

        public Action<double> EventRoundRadiusChange = null;
        private void FireEventRoundRadiusChange(double Radius)
        {
            if (EventRoundRadiusChange != null)
                EventRoundRadiusChange(Radius);
        }

        public float OutlineSelectRange = 5f;

        #region 나의 짝에 대한 네고식 찌급                
       
        /// <summary>
        /// Draws a dotted frame around the adorned shape and, for top-level hit-testable shapes, a
        /// pin button to its left. The pin's colour and slant show the lock state; clicking it
        /// toggles isFixed, and a right click offers the same toggle in a context menu.
        /// </summary>
        private class PinAdorner : Adorner
        {
            private MainDraw Frmmain = null;
            private ShapeEx Sitem = null;

            private RectangleGeometry PinRect = new RectangleGeometry();

            private EllipseGeometry AddrRect = new EllipseGeometry();


            public Action<bool> PinClickEvent = null;
            public PinAdorner(UIElement adornedElement, ShapeEx m_Sitem, MainDraw m_Frmmain)
              : base(adornedElement)
            {
                Frmmain = m_Frmmain;
                Sitem = m_Sitem;
            }

            protected override void OnRender(DrawingContext drawingContext)
            {
                ShapeEx m_ctrl = Sitem;
                DashStyle DS = DashStyles.Dot;
                // The frame covers the adorner's own actual size, which matches the adorned
                // element's layout box.
                drawingContext.DrawRectangle(null, new Pen(Brushes.Blue, 1.0) { DashStyle = DS }, new Rect(0.0, 0.0, this.ActualWidth, this.ActualHeight));

                // Grouped shapes get only the frame; shapes that are not hit-test visible stop
                // after the frame as well.
                if (!m_ctrl.isParentGroup)
                {
                    if (!Sitem.IsHitTestVisible)
                        return;

                    if (Sitem.isFixed)
                        CreatePinFix(drawingContext);
                    else
                        CreatePinUnFix(drawingContext);
                }
            }            

            private FormattedText CreateFormattedText(string str, Brush FontColor, double FontSize)
            {
                return new FormattedText(str, System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, new Typeface("tahoma"), FontSize, FontColor);
            }

            protected override void OnMouseEnter(MouseEventArgs e)
            {
                Sitem.isFixedMouseOver = true;
                base.OnMouseEnter(e);
            }

            protected override void OnMouseLeave(MouseEventArgs e)
            {
                Sitem.isFixedMouseOver = false;
                base.OnMouseLeave(e);
            }

            protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
            {
                bool PinClicked = false;

                if (!Sitem.isParentGroup)
                {
                    // PinRect holds the pin rectangle from the last render, so the click test
                    // matches where the pin was drawn. A pin click toggles the lock and keeps the
                    // event from reaching the shape.
                    if (PinRect.FillContains(e.GetPosition(this)))
                    {
                        if (Sitem.isFixed)
                            Sitem.isFixed = false;
                        else
                            Sitem.isFixed = true;
                        this.InvalidateVisual();
                        PinClicked = true;
                    }
                }


                if (!PinClicked)
                    base.OnPreviewMouseLeftButtonDown(e);
            }

            protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
            {
                
                // A new menu is built on each right click so its label reflects the current lock
                // state.
                this.ContextMenu = new System.Windows.Controls.ContextMenu();
                System.Windows.Controls.MenuItem MenuFixed = new System.Windows.Controls.MenuItem();
                if (Sitem.isFixed)
                    MenuFixed.Header = iasm.Module.GetAppResource("", "고정핀 해제", "", "", "");  
                else
                    MenuFixed.Header = iasm.Module.GetAppResource("", "고정핀 설정", "", "", ""); 
                MenuFixed.Click += (ss, ex) =>
                {
                    // The selection is cleared before the lock toggle, so a shape that has just
                    // been locked is no longer selected.
                    if (Frmmain != null)
                        Frmmain.SelectAllNone(true);

                    
                    Sitem.isFixed = !Sitem.isFixed;
                    this.InvalidateVisual();
                };
                this.ContextMenu.Items.Add(MenuFixed);
                this.ContextMenu.IsOpen = true;
            }

            public void Refresh()
            {
                this.InvalidateVisual();
            }

            public void Dispose()
            {
            }

            private void CreatePinFix(DrawingContext drawingContext)
            {
                // The pin box sits 25 units to the left of the shape's origin, is 20 by 20, and is
                // stored in PinRect for hit testing. The locked pin has an upright body and a
                // centred head.
                Point pt = new Point(-25, 0);
                PinRect.Rect = new Rect(pt, new System.Windows.Size(20, 20));
                drawingContext.DrawGeometry(Brushes.White, new Pen(), PinRect);

                System.Windows.Media.Pen BodyPen = new System.Windows.Media.Pen();
                BodyPen.Brush = Brushes.Gray;
                BodyPen.StartLineCap = PenLineCap.Round;
                BodyPen.EndLineCap = PenLineCap.Triangle;
                BodyPen.Thickness = 4;

                drawingContext.DrawLine(BodyPen
                    , new Point(PinRect.Rect.X + (PinRect.Rect.Width / 2), PinRect.Rect.Y + (PinRect.Rect.Height / 2))
                        , new Point(PinRect.Rect.X + (PinRect.Rect.Width / 2), PinRect.Rect.Bottom - 2));

                RadialGradientBrush rgb = new RadialGradientBrush();
                rgb.GradientOrigin = new Point(0.713, 0.331);
                rgb.GradientStops.Add(new GradientStop(ExtensionDrawing.ToMediaColor("#FFFFF7F7"), 0));
                rgb.GradientStops.Add(new GradientStop(ExtensionDrawing.ToMediaColor("#FFB93939"), 1));

                double cirecleRadius = 6f;
                drawingContext.DrawEllipse(rgb, new System.Windows.Media.Pen()
                    , new Point(PinRect.Rect.X + (PinRect.Rect.Width / 2), PinRect.Rect.Y + cirecleRadius + 2), cirecleRadius, cirecleRadius);
            }

            private void CreatePinUnFix(DrawingContext drawingContext)
            {
                // Same box as the locked pin; the unlocked pin has a slanted body, a head near the
                // right edge and a different gradient end colour.
                Point pt = new Point(-25, 0);
                PinRect.Rect = new Rect(pt, new System.Windows.Size(20, 20));
                drawingContext.DrawGeometry(Brushes.White, new Pen(), PinRect);
                

                System.Windows.Media.Pen BodyPen = new System.Windows.Media.Pen();
                BodyPen.Brush = Brushes.Gray;
                BodyPen.StartLineCap = PenLineCap.Round;
                BodyPen.EndLineCap = PenLineCap.Triangle;
                BodyPen.Thickness = 4;

                drawingContext.DrawLine(BodyPen
                    , new Point(PinRect.Rect.X + (PinRect.Rect.Width / 2) + 2, PinRect.Rect.Y + (PinRect.Rect.Height / 2))
                        , new Point(PinRect.Rect.X + 2, PinRect.Rect.Bottom - 2));

                RadialGradientBrush rgb = new RadialGradientBrush();
                rgb.GradientOrigin = new Point(0.713, 0.331);
                rgb.GradientStops.Add(new GradientStop(ExtensionDrawing.ToMediaColor("#FFFFF7F7"), 0));
                rgb.GradientStops.Add(new GradientStop(ExtensionDrawing.ToMediaColor("#FF0577FF"), 1));

                double cirecleRadius = 6f;
                drawingContext.DrawEllipse(rgb, new System.Windows.Media.Pen()
                    , new Point(PinRect.Rect.Right - cirecleRadius, PinRect.Rect.Y + cirecleRadius + 2), cirecleRadius, cirecleRadius);
            }
        }
        #endregion

        /// <summary>
        /// Copies the shape's points, converted by MainDraw.PointTrans, into the layer. The list is
        /// replaced only when it was empty, differs in length or differs in any value. The layer's
        /// bounding rectangle fields are then always recomputed from the stored points.
        /// </summary>
        public void InternalPointChange(BD_GraphicsLayer  GraphicLayer,ShapeEx e)
        {
            if (GraphicLayer.Point.Count == 0)
            {
                GraphicLayer.Point = Frmmain.PointTrans(e.Points);                
            }
            else
            {
                HwCommList<double> ChangePoint = Frmmain.PointTrans(e.Points);
                bool isChanged = false;
                if (GraphicLayer.Point.Count == ChangePoint.Count)
                {
                    for (int i = 0; i < GraphicLayer.Point.Count; i++)
                    {
                        if (GraphicLayer.Point[i] != ChangePoint[i])
                        {
                            isChanged = true;
                            break;
                        }
                    }

                    if (isChanged)
                    {
                        GraphicLayer.Point = ChangePoint;
                    }
                }
                else
                {
                    GraphicLayer.Point = ChangePoint;
                }
            }

            System.Drawing.RectangleF rect = Frmmain.PointTransRectF(GraphicLayer.Point);
            GraphicLayer.Rect_X = rect.X;
            GraphicLayer.Rect_Y = rect.Y;
            GraphicLayer.Rect_Width = rect.Width;
            GraphicLayer.Rect_Height = rect.Height;
        }

        /// <summary>
        /// Angle marks a 90-degree rotation and Reverse a mirror; SETAngle uses it to pick between
        /// rotating points and reflecting them across the centre.
        /// </summary>
        private enum AngleChangeTypes
        {
            Angle = 0,
            Reverse = 1,
        }

        /// <summary>
        /// Right and Left are clockwise and counter-clockwise quarter turns; Hori and Verti mirror
        /// across the vertical and horizontal centre lines; None changes nothing in SETAngle apart
        /// from marking Angle as used.
        /// </summary>
        public enum AngleTypes
        {
            None = 0,
            Right = 1,
            Left = 2,
            Hori = 3,
            Verti = 4,
        }
    }
}
