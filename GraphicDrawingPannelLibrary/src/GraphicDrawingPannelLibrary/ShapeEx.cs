/*
 * A Canvas-derived drawing item keeps its geometry as a list of points and keeps that list in step
 * with its Canvas Left, Top, Width and Height in both directions. InitPointItem and InitPointGroup
 * place and size the element from the points, while MeasureOverride and ArrangeOverride rescale or
 * shift the points after the element is resized or moved, using ShapeExRenderSize as the last
 * known rect. The one-shot isLinesPointChangeBlock flag makes the next layout pass skip that
 * re-derivation. Render helpers draw fills, masked outlines and rotated text that blink with
 * BlinkCnt. A nested adorner toggles the fixed pin, and a nested class plays path and rotation
 * storyboards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using LibrarySolution;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.Collections;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using sydetro;
using sydetro.Type;
using System.ComponentModel;
using static GraphicDrawingPannelLibrary.ShapeEx;
using System.Reflection;
using System.Windows.Media.Converters;
using System.Globalization;
using System.IO;

namespace GraphicDrawingPannelLibrary
{
    /// <summary>
    /// A grouped ShapeEx uses its Children collection for member items, and the group loops cast
    /// each child to ShapeEx, so only ShapeEx elements may be added to a group's Children.
    /// </summary>
    public class ShapeEx : Canvas
    {

        /// <summary>
        /// Cached adorner layer, looked up lazily by FixedPinRefresh because the lookup only
        /// succeeds once the element sits under an adorner decorator; it is cleared there again
        /// when pins are hidden and neither project-wide display option is on.
        /// </summary>
        private AdornerLayer AdornerLayerManger;

        /// <summary>
        /// When set with UseBlink on, SimulationRefresh toggles Visibility from BlinkCnt instead of
        /// invalidating the visual, so the whole element flashes rather than only its parts.
        /// </summary>
        public BlinkSetting ShapeExBlink;

        #region 테두리
        /// <summary>
        /// Backing field of OUTLINE; a null value turns off both outline drawing in OnRenderDrawing
        /// and the outline band in the hit test.
        /// </summary>
        private LineSetting m_OutLineinfo;
        #endregion

        /// <summary>
        /// Geometry produced by the last DrawingText call; it is set back to null whenever text is
        /// switched off or in its blink-off phase, so CoreisMouseOverCheck only counts text as a
        /// hit while it is actually drawn.
        /// </summary>
        public GeometryGroup DrawingTextGroup;

        /// <summary>
        /// Created in the constructor; it replaces the element's RenderTransform with its own
        /// rotate and translate group.
        /// </summary>
        private AnmationClass AnimationControl;

        /// <summary>
        /// 객체와 실제 데이터와의 간격
        /// </summary>
        public Point InternalMargin;

        /// <summary>
        /// 마우스이벤트시 크기조정용 저장시키는 공간
        /// </summary>
        public Rect MouseStartRealRect;

        /// <summary>
        /// Rect of the element in drawing coordinates (Left, Top, Width, Height). Layout passes
        /// compare it with the current Canvas values to learn how far the element moved or grew, so
        /// it must be refreshed after each pass or the same delta would be applied again.
        /// </summary>
        public Rect ShapeExRenderSize;

        /// <summary>
        /// 기본도형 1개일경우는 0 그룹일경우는 1
        /// </summary>
        public GroupTypes ItemType;

        /// <summary>
        /// 현재 객체의 데이터
        /// </summary>
        private GraphicsCommStruct _ObjectData;

        /// <summary>
        /// 화면 초기값 설정
        /// </summary>
        private MainDraw _Frmmain;

        /// <summary>
        /// Blink phase counter stepped by SimulationRefresh and handed to the BlinkFunc checks for
        /// outline and text.
        /// </summary>
        public int BlinkCnt = 0;

        /// <summary>
        /// Called after each simulation tick for this element; a group also passes each blinking
        /// child through it.
        /// </summary>
        public Action<ShapeEx> SimulationRefreshAction = null;

        public Action<ShapeEx> RefreshTextAction = null;

        /// <summary>
        /// 그룹상위 객체
        /// </summary>
        public ShapeEx GroupParent;


        /// <summary>
        /// 배경옵션을 Not selected 함
        /// </summary>
        private bool isFillNone = true;

        /// <summary>
        /// 이동,및 클릭시 포인트 이벤트를 잡기위한 ....
        /// </summary>
        private RectangleGeometry FillRect = new RectangleGeometry();

        /// <summary>
        /// Width of the transparent band on each side of the outline that widens its hit area. With
        /// the default 5 and a line thickness of 2, the outer test rect lies 1 + 2.5 = 3.5 outside
        /// the shape rect and the inner one 3.5 inside, giving a 7-unit wide band that counts as a
        /// hit.
        /// </summary>
        public double OutLineMargin = 5;
        /// <summary>
        /// Reused geometry whose Rect is rewritten by every CoreOutLineDrawing call in normal mode,
        /// so drawing and hit testing share one current shape rect.
        /// </summary>
        private RectangleGeometry OutlineGeoRect = new RectangleGeometry();

        /// <summary>
        /// Inner edge of the outline hit band; a point inside it is not an outline hit.
        /// </summary>
        private RectangleGeometry OutlineGeoRectin = new RectangleGeometry();

        /// <summary>
        /// Outer edge of the outline hit band; CoreisMouseOverCheck accepts points inside this rect
        /// but outside OutlineGeoRectin.
        /// </summary>
        private RectangleGeometry OutlineGeoRectout = new RectangleGeometry();

        /// <summary>
        /// Set by OnPreviewMouseMove while the pointer lies over AddrRect, measured in the
        /// coordinates of Frmmain.IDAddress.
        /// </summary>
        public bool isAddressRectMouseover = false;

        /// <summary>
        /// Address marker area tested with FillContains against points taken relative to
        /// Frmmain.IDAddress, never relative to this element.
        /// </summary>
        public EllipseGeometry AddrRect = new EllipseGeometry();

        /// <summary>
        /// 주소값 숨기기 마우스 다운되어 있음을 알려주는 변수
        /// </summary>
        public bool isAddressHide = false;

        /// <summary>
        /// 현재 어뎁터 체크
        /// </summary>
        private PinAdorner PinAdorners = null;

        /// <summary>
        /// 객체 고정옵션의 마우스 오버 상태가 작동하고 있는지 확인...
        /// 마우스오버시 객체 선택등이 방해 받지않고 버튼이벤트를
        /// 실행해서 사용한다
        /// </summary>
        public bool isFixedMouseOver = false;

        /// <summary>
        /// Backing list of AnimationPathPoints.
        /// </summary>
        private HwCommList<Point> m_AnimationPathPoints = new HwCommList<Point>();

        /// <summary>
        /// 포인트 바뀔때 서브 포인트 변경 설정
        /// false 이면 포인트 변경에 따른 서브포인트 변경과 
        /// 서브포인트 변경에 따른 상위포인트 변경이 되고
        /// true 일 경우에는 상위포인트 변경에따른 서브 포인트 변경만 
        /// 작동된다.
        /// true 이후에는 false를 하주어 다음 동작부터 상위, 하위 포인트 체크가 되도록 한다
        /// </summary>
        public bool isLinesPointChangeBlock = false;

        /// <summary>
        /// Filled by BreforeShapeAngleRefresh with the edge rounding of a round rectangle or the
        /// start angle of a fan, chord or arc.
        /// </summary>
        public float PointEditValue = 0;

        /// <summary>
        /// Second value for BreforeShapeAngleRefresh, holding the end angle of a fan, chord or arc.
        /// </summary>
        public float PointEditValue2 = 0;

        /// <summary>
        /// Set at the end of every MeasureOverride; the next ArrangeOverride sees it, skips its
        /// move pass once and clears it, so the size change is not also taken as a move.
        /// </summary>
        private bool isMeasureOverride = false;

        /// <summary>
        /// 이밎 프리뷰의 경우 첫 시작시 InternalPointChangeEvent 가 작동되지 않고
        /// 두번째 마우스업시 작동되므로 강제 적으로 작동시키기 위한 옵션
        /// 기본은 false 인데 true일경우 강제적으로 작동 후 다시원래 위치로 설정한다(마우스업시)
        /// </summary>
        public bool SizeForeceRefesh = false;

        /// <summary>
        /// Snapshot of the points taken by CoreBeforePointRefresh before a move or resize is
        /// applied.
        /// </summary>
        private HwCommList<Point> m_BeforePoints = new HwCommList<Point>();

        /// <summary>
        /// 현재 객체의 포인트 속성
        /// </summary>
        public HwCommList<Point> _Points = new HwCommList<Point>();

        /// <summary>
        /// Raised through FireInternalPointEvent, and only when a MainDraw is attached and it is
        /// not simulating.
        /// </summary>
        public Action<ShapeEx> InternalPointChangeEvent = null;

        /// <summary>
        /// 그룹일때의 체인지를 위한옵션
        /// </summary>
        public Rect BeforeShapeExRenderSize = new Rect();

        #region OptionSetting

        /// <summary>
        ///현재 선택된 객체인지 체크 설정
        /// </summary>
        private bool _IsSelected = false;

        /// <summary>
        /// 회전이 가능한지 설정
        /// </summary>
        private bool isRotate = true;

        /// <summary>
        /// 그리는 객체 타입
        /// </summary>
        private InsertTypes _DrawType = InsertTypes.None;

        /// <summary>
        ///그리는 객체의 큰 분류 타입
        /// </summary>
        private InsertLargeTypes _DrawLargeType = InsertLargeTypes.Shape;

        /// <summary>
        /// 객체 인덱스
        /// -1 일경우 Lock상태
        /// </summary>
        private int _Key = -1;

        /// <summary>
        /// Set by OnPreviewMouseDown on a click count of two or more and cleared on single clicks.
        /// </summary>
        private bool _isMouseDoubleClick = false;

        #endregion


        /// <summary>
        /// 사용중인 주소값을 기입하여 초기 주소를 호출할때 체크하도록 한다...
        /// </summary>
        public List<String> AddressList = new List<string>();

        /// <summary>
        /// 태그 목록
        /// </summary>
        public SortedList<string, dynamic> TagLists = new SortedList<string, dynamic>();

        /// <summary>
        /// 그룹의 하위객체인지 체크
        /// </summary>
        public bool isParentGroup = false;

        /// <summary>
        /// Zero makes SimulationRefresh treat the element as a single item; any other value makes
        /// it refresh each child instead.
        /// </summary>
        private int _GroupKey = 0;

        /// <summary>
        /// Raised by every assignment to GroupKey, including one that does not change the value.
        /// </summary>
        public Action<ShapeEx> EventGroupIDChanged = null;
        /// <summary>
        /// The animation helper is built first so that its RenderTransform is in place before
        /// anything else runs; the Loaded handler is needed because the address and pin adorners
        /// can only be found or attached once the element is in a visual tree.
        /// </summary>
        public ShapeEx()
        {
            AnimationControl = new AnmationClass(this);
            this.Loaded += ShapeEx_Loaded;
        }

        private void ShapeEx_Loaded(object sender, RoutedEventArgs e)
        {
            AddressIDRefresh();
            FixedPinRefresh();
        }

        /// <summary>
        /// Reports SimulationModes.Not while no MainDraw is attached, so the render helpers behave
        /// as in design mode for detached items.
        /// </summary>
        public SimulationModes isSimulation
        {
            get
            {
                if (Frmmain is null)
                    return SimulationModes.Not;

                return Frmmain.SimulationMode;
            }
        }
        public void RefreshText()
        {
            if (!(RefreshTextAction is null))
                RefreshTextAction(this);
        }
        /// <summary>
        /// Advances the blink phase and redraws one simulation tick; the branch chosen depends on
        /// GroupKey.
        /// </summary>
        public void SimulationRefresh()
        {
            if (this.GroupKey == 0)
            {
                // BlinkCnt runs 1 to 8 and wraps: at 8 the increment gives 9, which is set back to
                // 1, so after the first tick it never returns to 0.
                BlinkCnt++;

                if (BlinkCnt >= 9)
                    BlinkCnt = 1;


                if (!(ShapeExBlink is null))
                {
                    if (ShapeExBlink.UseBlink)
                    {
                        if (BlinkFunc.BlinkCountCheck(BlinkCnt, ShapeExBlink.BlinkSpeed))
                            this.Visibility = Visibility.Visible;
                        else
                            this.Visibility = Visibility.Hidden;

                        if (!(SimulationRefreshAction is null))
                            SimulationRefreshAction(this);

                        // A blinking element only changes Visibility and skips InvalidateVisual,
                        // because its look does not change while it blinks.
                        return;
                    }
                }

                this.InvalidateVisual();
                if (!(SimulationRefreshAction is null))
                    SimulationRefreshAction(this);
            }
            else
            {
                // Each child gets its own counter step and blink check. Only blinking children
                // reach SimulationRefreshAction, and the group's own action is used for them;
                // other children are only invalidated.
                foreach (ShapeEx dc in this.Children)
                {
                    dc.BlinkCnt++;

                    if (dc.BlinkCnt >= 9)
                        dc.BlinkCnt = 1;

                    if (!(dc.ShapeExBlink is null))
                    {
                        if (dc.ShapeExBlink.UseBlink)
                        {
                            if (BlinkFunc.BlinkCountCheck(dc.BlinkCnt, dc.ShapeExBlink.BlinkSpeed))
                                dc.Visibility = Visibility.Visible;
                            else
                                dc.Visibility = Visibility.Hidden;

                            if (!(SimulationRefreshAction is null))
                                SimulationRefreshAction(dc);

                            continue;
                        }
                    }
                    dc.InvalidateVisual();
                }
            }
        }

        /// <summary>
        /// 그룹아닌경우 배경을 선택되지 않는 상태로 준다 2014.10.11
        /// </summary>
        public void IsFillIsNotSelected(bool IsNotSelected = true)
        {
            isFillNone = IsNotSelected;
        }

        public void FillNoneModeSelected(FillSetting Back, LineSetting OUTLINE)
        {
            // Only in design mode. Transparent fill with no outline gives false, outline with
            // transparent fill gives true, outline with fill gives false, and fill without outline
            // gives false. A null outline with a transparent fill also gives false. Every other
            // case keeps the current value.
            if (isSimulation == SimulationModes.Not)
            {
                if (!(Back == null) && !(OUTLINE == null))
                {
                    if (Back.FillMode == FillMode.Transparent && !OUTLINE.LineUse)
                    {
                        //배경이 없으면서 외곽선이 없을때 선택창의 border를 선택시키지않는다
                        IsFillIsNotSelected(false);
                    }
                    else
                    {

                        if (OUTLINE.LineUse)
                        {
                            if (Back.FillMode == FillMode.Transparent)
                            {
                                //외곽선전용
                                IsFillIsNotSelected(true);
                            }
                            else
                            {
                                //모두 사용
                                IsFillIsNotSelected(false);
                            }
                        }
                        else
                        {
                            if (Back.FillMode != FillMode.Transparent)
                            {
                                IsFillIsNotSelected(false);
                            }
                        }

                    }
                }
                else
                {
                    if (!(Back == null))
                    {
                        if (Back.FillMode == FillMode.Transparent)
                        {
                            IsFillIsNotSelected(false);
                        }
                    }

                }

            }
        }


        /// <summary>
        ///  For문 간소화...
        /// 배경 넣기
        /// </summary>
        public void SETBACK(FillSetting Back, DrawingContext gr, ProjectData PData, Rect DrawingArea, int BlinkCounter)
        {

            //현재 프로젝트의 폴더 경로를 가져오기위해
            ProjectPathData SystemData = ProjectDataFuncEx.GetProjectPath(PData);

            // The fill object is computed for every mode. For a part library fill it is dropped
            // and replaced by a DrawingGroup of the part's own shapes.
            object FillObject = DrawClass.DrawBackGround(PData, SystemData, Back, DrawingArea);
        
            DrawingGroup DG = null;

            if (Back.FillMode == FillMode.PartLibrary)
            {
                FillObject = null;
                // Pattern library 의 파일명에 대한 KEY값 꺼내오기
                // Part일 경우 Pattern library 또한 이 슬롯에 속하므로 따로 return하도록 함수화 시킴
                // 이미지 관련된 공통되는 부분을 따로 가져와서 사용하도록 한다
                BitmapData BData = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, Back.PartLibraryKey, Back.FillMode);
                if (!(BData is null))
                {

                    // The part's shapes and design size are read from ProjectData tags named
                    // PARTDATA, PARTWIDTH and PARTHEIGHT plus the bitmap's image key. The width
                    // and height become the scale denominators in PartBackFill.
                    List<ShapeEx> CheckData = PData.GetTag("PARTDATA" + BData.ImageKey) as List<ShapeEx>;
                    double PartWidth = ExtensionObject.ToDouble(PData.GetTag("PARTWIDTH" + BData.ImageKey));
                    double PartHeight = ExtensionObject.ToDouble(PData.GetTag("PARTHEIGHT" + BData.ImageKey));

                    DG = PartBackFill(CheckData, PartWidth, PartHeight, DrawingArea);
                }
            }

            MaskSetting maskinfo = Back.Mask;//배경 보이는 채도 설정

            // In design mode the background is drawn regardless of blink state; in simulation both
            // the part drawing and the regular background are drawn only while BlinkCheck passes
            // for the given counter. The part drawing goes first in both cases.
            if (isSimulation == SimulationModes.Not)
            {
                if (!(DG is null))
                    gr.DrawDrawing(DG);

                DrawClass.DrawBackground(Back.FillMode, gr, FillObject, DrawingArea, maskinfo, this.Angle);
            }
            else
            {

                bool isBlink = BlinkFunc.BlinkCheck(BlinkCounter, Back);



                if (isBlink)
                {
                    if (!(DG is null))
                        gr.DrawDrawing(DG);

                    DrawClass.DrawBackground(Back.FillMode, gr, FillObject, DrawingArea, maskinfo, this.Angle);
                }
            }


        }


        
        /// <summary>
        /// 배경 넣기
        /// </summary>
        public void SETBACKFILL(Geometry GeoGroup,DrawingContext drawingContext, ProjectData PData, FillSetting Back, Pen DrawPen, Rect DrawingArea, int BlinkCounter = 0)
        {

            // Does the same work as SETBACK, except that the fill is confined to GeoGroup and
            // GeoGroup is then stroked with DrawPen.
            ProjectPathData SystemData = ProjectDataFuncEx.GetProjectPath(PData);

            object FillObject = DrawClass.DrawBackGround(PData, SystemData, Back, DrawingArea);

            DrawingGroup DG = null;

            if (Back.FillMode == FillMode.PartLibrary)
            {
                FillObject = null;
                // Pattern library 의 파일명에 대한 KEY값 꺼내오기
                // Part일 경우 Pattern library 또한 이 슬롯에 속하므로 따로 return하도록 함수화 시킴
                // 이미지 관련된 공통되는 부분을 따로 가져와서 사용하도록 한다
                BitmapData BData = ProjectDataFuncEx.GetBitmapData(PData.AllBitmap, Back.PartLibraryKey, Back.FillMode);
                if (!(BData is null))
                {

                    List<ShapeEx> CheckData = PData.GetTag("PARTDATA" + BData.ImageKey) as List<ShapeEx>;
                    double PartWidth = ExtensionObject.ToDouble(PData.GetTag("PARTWIDTH" + BData.ImageKey));
                    double PartHeight = ExtensionObject.ToDouble(PData.GetTag("PARTHEIGHT" + BData.ImageKey));

                    DG = PartBackFill(CheckData, PartWidth, PartHeight,DrawingArea);
                }
            }
            MaskSetting maskinfo = Back.Mask;//배경 보이는 채도 설정
           
            if (isSimulation == SimulationModes.Not)
            {
                if (!(DG is null))
                {
                    // The clip limits the scaled part drawing to the shape's geometry; the
                    // matching Pop must follow or later drawing would stay clipped.
                    drawingContext.PushClip(GeoGroup);

                    drawingContext.DrawDrawing(DG);

                    drawingContext.Pop();
                }
                else
                {
                    DrawClass.DrawBackGroundRunFill(GeoGroup,drawingContext, Back.FillMode, FillObject , maskinfo, DrawingArea);
                }
                // The stroke is drawn after the fill so the outline stays on top of it.
                drawingContext.DrawGeometry(null, DrawPen, GeoGroup);
            }
            else
            {

                bool isBlink = BlinkFunc.BlinkCheck(BlinkCounter, Back);

                if (isBlink)
                {
                   

                    if (!(DG is null))
                    {
                        drawingContext.PushClip(GeoGroup);
                        drawingContext.DrawDrawing(DG);
                        drawingContext.Pop();
                    }
                    else
                    {
                        DrawClass.DrawBackGroundRunFill(GeoGroup, drawingContext, Back.FillMode, FillObject, maskinfo, DrawingArea);
                    }
                }

                // In simulation the stroke is drawn even in the blink-off phase, so only the fill
                // flashes while the border stays visible.
                drawingContext.DrawGeometry(null, DrawPen, GeoGroup);
            }


        }




        #region Part Backgraund

        /// <summary>
        /// Renders each template item into one DrawingGroup scaled into DrawingArea. Every item's
        /// points are scaled in place, rendered, then replaced by a new list built from the saved
        /// values. A null list yields an empty group.
        /// </summary>
        public DrawingGroup PartBackFill(List<ShapeEx> CheckData,double PartWidth,double PartHeight,Rect DrawingArea)
        {
           
            DrawingGroup DrawingData = new DrawingGroup();
            if (!(CheckData is null))
            {
               

                // Scale factors from the part's design size to the target area. With an area at
                // (50,50) sized 200x100 and a part of 100x50 both are 2, so a template point
                // (10,5) lands at (70,60).
                double RectPartWidth = DrawingArea.Width / PartWidth;
                double RectPartHeight = DrawingArea.Height / PartHeight;

                using (DrawingContext gr = DrawingData.Open())
                {
                    foreach (ShapeEx copiedItem in CheckData)
                    {

                        // The original coordinates are copied out before the loop changes them, so
                        // they can be restored after rendering.
                        Point[] OriginalPoints = new Point[copiedItem.Points.Count];
                        copiedItem.Points.CopyTo(OriginalPoints, 0);

                        // Rect is a value type, so this copy keeps the unscaled rect whatever the
                        // scaled render does to ShapeExRenderSize.
                        Rect OrigShapeExRenderSize = new Rect(copiedItem.ShapeExRenderSize.X, copiedItem.ShapeExRenderSize.Y, copiedItem.ShapeExRenderSize.Width, copiedItem.ShapeExRenderSize.Height);


                        // Line-type items fall back to the raw coordinate when scaling gives NaN,
                        // for example a part size of 0 and a coordinate of 0 (0 times infinity).
                        // They also get ShapeExRenderSize recomputed as the bounds of the scaled
                        // points.
                        if (copiedItem.DrawType == InsertTypes.Line || copiedItem.DrawType == InsertTypes.MultiLine
                            || copiedItem.DrawType == InsertTypes.Polygon)
                        {
                            for (int tmp = 0; tmp < copiedItem.Points.Count; tmp++)
                            {
                                double px = copiedItem.Points[tmp].X;
                                 px = DrawingArea.X + (px * RectPartWidth);
                                if (Double.IsNaN(px))
                                    px = copiedItem.Points[tmp].X;

                                double py = copiedItem.Points[tmp].Y;
                                 py = DrawingArea.Y + (py * RectPartHeight);
                                if (Double.IsNaN(py))
                                    py = copiedItem.Points[tmp].Y;

                                copiedItem.Points[tmp] = new Point(px, py);
                            }

                            copiedItem.ShapeExRenderSize = sydetro.iasm.MathEx.Point_RectPointofRange(copiedItem.Points);
                        }
                        else
                        {
                            // Other item types are scaled without a NaN check and keep their
                            // stored ShapeExRenderSize during the render.
                            for (int tmp = 0; tmp < copiedItem.Points.Count; tmp++)
                            {
                                copiedItem.Points[tmp] = new Point(DrawingArea.X + (copiedItem.Points[tmp].X * RectPartWidth),
                                    DrawingArea.Y + (copiedItem.Points[tmp].Y * RectPartHeight));
                            }
                        }




                        // Calls the virtual OnRenderDrawing with isOnlyDrawing true and the
                        // template rect scaled the same way, so the outline is drawn at absolute
                        // coordinates with fresh geometries and the item's own hit-test geometries
                        // are left as they were.
                        copiedItem.OnRenderDrawing(gr, new Rect(DrawingArea.X + (OrigShapeExRenderSize.X * RectPartWidth), DrawingArea.Y +
                            (OrigShapeExRenderSize.Y * RectPartHeight), OrigShapeExRenderSize.Width * RectPartWidth,
                            OrigShapeExRenderSize.Height * RectPartHeight), true);

                        // The item receives a new list rebuilt from the saved array; the list
                        // object it held during rendering keeps the scaled coordinates.
                        copiedItem.Points = ExtensionCollections.ToHwCommList(OriginalPoints);
                        copiedItem.ShapeExRenderSize = OrigShapeExRenderSize;


                    }
                }

                
            }

            return DrawingData;
        }
        #endregion

        /// <summary>
        /// 객체 그리기 (테두리 및 선택영역)
        /// </summary>
        public virtual void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, bool isOnlyDrawing = false)
        {
            // The outline is drawn only when the blink check passes, OUTLINE is set and LineUse is
            // on.
            bool isBlink = BlinkFunc.BlinkCheck(BlinkCnt, OUTLINE);

            if (isBlink)
            {
                if (!(OUTLINE is null))
                {
                    if (OUTLINE.LineUse)
                    {
                        // In normal mode the outline uses local coordinates (0,0,Width,Height) and
                        // the member geometries, so hit testing follows what was drawn. In
                        // drawing-only mode it uses the given absolute rect with throwaway
                        // geometries.
                        if (!isOnlyDrawing)
                            CoreOutLineDrawing(gr, OutlineGeoRect, OutlineGeoRectin, OutlineGeoRectout, new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height));
                        else
                            CoreOutLineDrawing(gr, new RectangleGeometry(), new RectangleGeometry(), new RectangleGeometry(), ShapeExSize);
                    }
                }
            }

            // A transparent brush still takes part in WPF hit testing, unlike a null brush, so
            // drawing the rect this way makes the whole area clickable when isFillNone is false.
            if (isFillNone == false)
            {
                if (isOnlyDrawing)
                {
                    gr.DrawGeometry(Brushes.Transparent, new Pen(), new RectangleGeometry(new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height)));
                }
                else
                {
                    // FillRect is updated in normal mode because CoreisMouseOverCheck tests points
                    // against it.
                    FillRect.Rect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
                    gr.DrawGeometry(Brushes.Transparent, new Pen(), FillRect);
                }
            }
        }

        /// <summary>
        /// 테두리 그리기
        /// </summary>
        private void CoreOutLineDrawing(DrawingContext gr, RectangleGeometry OutlineGeoRect, RectangleGeometry OutlineGeoRectin, RectangleGeometry OutlineGeoRectout, Rect ShapeExRenderSize)
        {
            // Draws the outline into a separate DrawingGroup so the clip, guidelines and
            // transparent hit bands stay inside it before it is added to the caller's context.
            DrawingGroup OutlineDrawing = new DrawingGroup();

            OutlineGeoRect.Rect = ShapeExRenderSize;

            // The hit band edges sit half the line thickness plus half the margin away from the
            // shape rect. For a 100x50 rect at the origin with thickness 4 and margin 5, the outer
            // rect is (-4.5,-4.5) to (104.5,54.5) and the inner one (4.5,4.5) to (95.5,45.5). Rect
            // built from two points swaps reversed corners, so a very small shape gives a flipped
            // but valid inner rect.
            OutlineGeoRectout.Rect = new Rect(
                new Point(OutlineGeoRect.Rect.TopLeft.X - OUTLINE.LineThickness / 2 - OutLineMargin / 2, OutlineGeoRect.Rect.TopLeft.Y - OUTLINE.LineThickness / 2 - OutLineMargin / 2),
                new Point(OutlineGeoRect.Rect.BottomRight.X + OUTLINE.LineThickness / 2 + OutLineMargin / 2, OutlineGeoRect.Rect.BottomRight.Y + OUTLINE.LineThickness / 2 + OutLineMargin / 2));

            OutlineGeoRectin.Rect = new Rect(
                new Point(OutlineGeoRect.Rect.TopLeft.X + OUTLINE.LineThickness / 2 + OutLineMargin / 2, OutlineGeoRect.Rect.TopLeft.Y + OUTLINE.LineThickness / 2 + OutLineMargin / 2),
                new Point(OutlineGeoRect.Rect.BottomRight.X - OUTLINE.LineThickness / 2 - OutLineMargin / 2, OutlineGeoRect.Rect.BottomRight.Y - OUTLINE.LineThickness / 2 - OutLineMargin / 2));

            using (DrawingContext dc = OutlineDrawing.Open())
            {
                // The striped mask applies only when the line is thick enough for its style:
                // TwoLine above 2, ThreeLine and FourLine above 3, FiveLine above 4. Thinner lines
                // are drawn as one plain line.
                if (OUTLINE.LineStyle == LineStyleMode.TwoLine)
                {
                    if (OUTLINE.LineThickness > 2)
                        dc.PushClip(CreateOutlineStyle(OUTLINE, OutlineGeoRect.Rect, OutLineMargin));
                }
                else if (OUTLINE.LineStyle == LineStyleMode.ThreeLine)
                {
                    if (OUTLINE.LineThickness > 3)
                        dc.PushClip(CreateOutlineStyle(OUTLINE, OutlineGeoRect.Rect, OutLineMargin));
                }
                else if (OUTLINE.LineStyle == LineStyleMode.FourLine)
                {
                    if (OUTLINE.LineThickness > 3)
                        dc.PushClip(CreateOutlineStyle(OUTLINE, OutlineGeoRect.Rect, OutLineMargin));
                }
                else if (OUTLINE.LineStyle == LineStyleMode.FiveLine)
                {
                    if (OUTLINE.LineThickness > 4)
                        dc.PushClip(CreateOutlineStyle(OUTLINE, OutlineGeoRect.Rect, OutLineMargin));
                }

                // The pen is frozen when possible so WPF need not track changes to it during
                // rendering.
                Pen OutlinePen = DrawClass.SETLineStyle(ExtensionDrawing.ToSolidColorBrush(OUTLINE.LineColor, 0), OUTLINE.LineThickness, OUTLINE.LineDash, false);
                if (OutlinePen.CanFreeze)
                    OutlinePen.Freeze();

                // Guidelines at each edge, offset by half the pen thickness, keep the stroke
                // snapped to device pixels instead of blurred across two pixels.
                GuidelineSet Guide = new GuidelineSet();
                Guide.GuidelinesX.Add(OutlineGeoRect.Rect.Left + OutlinePen.Thickness / 2);
                Guide.GuidelinesX.Add(OutlineGeoRect.Rect.Right + OutlinePen.Thickness / 2);
                Guide.GuidelinesY.Add(OutlineGeoRect.Rect.Top + OutlinePen.Thickness / 2);
                Guide.GuidelinesY.Add(OutlineGeoRect.Rect.Bottom + OutlinePen.Thickness / 2);
                dc.PushGuidelineSet(Guide);

                dc.DrawGeometry(null, OutlinePen, OutlineGeoRect);
                // These transparent strokes draw nothing visible but extend the drawing's bounds
                // and hit area across the outer and inner bands.
                dc.DrawGeometry(null, new Pen(Brushes.Transparent, OutLineMargin), OutlineGeoRectout);
                dc.DrawGeometry(null, new Pen(Brushes.Transparent, OutLineMargin), OutlineGeoRectin);
                dc.Pop();
            }

            gr.DrawDrawing(OutlineDrawing);
        }

        /// <summary>
        /// 마우스 오버쪽 테두리 옵션 설정
        /// </summary>
        public LineSetting OUTLINE
        {
            get { return m_OutLineinfo; }
            set { m_OutLineinfo = value; }
        }

        /// <summary>
        /// 테두리 강처리 경우
        /// </summary>
        public GeometryGroup CreateOutlineStyle(LineSetting Data,Rect MainRect,double OutLineMargin)
        {
            // Builds the clip geometry that cuts a thick outline into several thin lines, as bands
            // from DrawClass.OutlineMaskingGroup; Normal style returns null, meaning no clip.
            GeometryGroup PenMasking = new GeometryGroup();

            switch (Data.LineStyle)
            {
                case LineStyleMode.Normal:
                    {
                        PenMasking = null;
                    }
                    break;
                case LineStyleMode.TwoLine:
                    {

                        double BackMaskingThickness = 0;
                        double BackMaskingThickness2 = 0;

                        double BackMaskMargin = 0;
                        double BackMaskMargin2 = 0;


                        // For a thickness that divides by 3, for example 6, both margins are 3 and
                        // both band widths 2: one band around the rect grown by 3, another around
                        // the rect shrunk by 1 with width 3. Otherwise the (int) casts truncate,
                        // so thickness 7 gives first band width 2 and second band margin 2.
                        if (Data.LineThickness % 3 == 0)
                        {

                            BackMaskMargin2 = BackMaskMargin = Data.LineThickness / 2;
                            BackMaskingThickness2 = BackMaskingThickness = Data.LineThickness / 3;

                        }
                        else
                        {
                            BackMaskMargin = Data.LineThickness / 2;
                            BackMaskingThickness = (int)(Data.LineThickness / 3);
                            BackMaskingThickness2 = Data.LineThickness / 3;
                            BackMaskMargin2 = (int)(Data.LineThickness / 3);
                        }

                        PenMasking.Children.Add(DrawClass.OutlineMaskingGroup(
                                        new Point(MainRect.X - BackMaskMargin, MainRect.Y - BackMaskMargin),
                                                    new Point(MainRect.BottomRight.X + BackMaskMargin, MainRect.BottomRight.Y + BackMaskMargin),
                                                     BackMaskingThickness));

                        PenMasking.Children.Add(DrawClass.OutlineMaskingGroup(
                                      new Point((MainRect.X + (BackMaskingThickness2 / 2)), MainRect.Y + (BackMaskingThickness2 / 2)),
                                                  new Point((MainRect.BottomRight.X - (BackMaskingThickness2 / 2)), MainRect.BottomRight.Y - (BackMaskingThickness2 / 2)),
                                                   BackMaskMargin2));


                    }
                    break;
                case LineStyleMode.ThreeLine:
                    {
                        double BackMaskingThickness = 0;
                        double BackMaskingThickness2 = 0;

                        double BackMaskMargin = 0;
                        double BackMaskMargin2 = 0;

                        double BackMaskingThickness3 = (int)(Data.LineThickness / 4);

                        // For a multiple of 4, thickness 8 gives an outer band of width 2 on the
                        // rect grown by 4 and a second band of width 4 on the unshrunk rect,
                        // because the second margin is 0. For thickness 6 the base width is 1, the
                        // second margin (6-3-(3-1))*2 = 2, so the second band sits 1 inside.
                        if (Data.LineThickness % 4 == 0)
                        {
                            BackMaskingThickness2 = BackMaskMargin = Data.LineThickness / 2;
                            BackMaskingThickness = BackMaskingThickness3;
                            BackMaskMargin2 = 0;
                        }
                        else
                        {

                            BackMaskMargin = Data.LineThickness / 2;
                            BackMaskingThickness = BackMaskingThickness3;
                            BackMaskingThickness2 = Data.LineThickness / 2;
                            BackMaskMargin2 = (Data.LineThickness - (BackMaskingThickness3 * 3) - (BackMaskMargin - BackMaskingThickness3)) * 2;
                        }


                        PenMasking.Children.Add(DrawClass.OutlineMaskingGroup(new Point(MainRect.X - BackMaskMargin, MainRect.Y - BackMaskMargin), new Point(MainRect.BottomRight.X + BackMaskMargin, MainRect.BottomRight.Y + BackMaskMargin), BackMaskingThickness));
                        PenMasking.Children.Add(DrawClass.OutlineMaskingGroup(new Point(MainRect.X + (BackMaskMargin2 / 2), MainRect.Y + (BackMaskMargin2 / 2)),
                                                                                  new Point(MainRect.BottomRight.X - (BackMaskMargin2 / 2), MainRect.BottomRight.Y - (BackMaskMargin2 / 2)), BackMaskingThickness2));

                    }
                    break;
                case LineStyleMode.FourLine:
                    {
                        double BackMaskLine1Thickness = 0;
                        double BackMaskLine2Thickness = 0;
                        double BackMaskLine2Margin = 0;
                        double BackMaskLine3Thickness = 0;

                        double BackMaskLineThickness = (int)(Data.LineThickness / 4);
                        // For a multiple of 4, thickness 8 gives base 2: an outer band of width 4
                        // on the rect grown by 4, then a band of width 2 on the rect shrunk by 2.
                        // For thickness 6 the base is 1, the second value (6-3-(3-2))*2 = 4
                        // shrinks the rect by 2, and the inner band width is 3.
                        if (Data.LineThickness % 4 == 0)
                        {
                            BackMaskLine2Margin = Data.LineThickness / 2;
                            BackMaskLine1Thickness = BackMaskLineThickness * 2;
                            BackMaskLine2Thickness = BackMaskLineThickness * 2;
                            BackMaskLine3Thickness = BackMaskLineThickness;
                        }
                        else
                        {
                            BackMaskLine2Margin = Data.LineThickness / 2;
                            BackMaskLine1Thickness = BackMaskLineThickness * 2;
                            BackMaskLine2Thickness = (Data.LineThickness - (BackMaskLineThickness * 3) - (Data.LineThickness / 2 - BackMaskLineThickness * 2)) * 2;
                            BackMaskLine3Thickness = Data.LineThickness / 2;
                        }
                        PenMasking.Children.Add(DrawClass.OutlineMaskingGroup(new Point(MainRect.X - BackMaskLine2Margin, MainRect.Y - BackMaskLine2Margin), new Point(MainRect.BottomRight.X + BackMaskLine2Margin, MainRect.BottomRight.Y + BackMaskLine2Margin), BackMaskLine1Thickness));
                        PenMasking.Children.Add(DrawClass.OutlineMaskingGroup(new Point(MainRect.X + (BackMaskLine2Thickness / 2), MainRect.Y + (BackMaskLine2Thickness / 2)),
                                                                                  new Point(MainRect.BottomRight.X - (BackMaskLine2Thickness / 2), MainRect.BottomRight.Y - (BackMaskLine2Thickness / 2)), BackMaskLine3Thickness));
                    }
                    break;
                case LineStyleMode.FiveLine:
                    {
                        // Three bands of width (int)(thickness/5) are stepped inward from the rect
                        // grown by half the thickness. For thickness 10 each band is 2 wide and
                        // each corner steps in by 2 + 2 = 4.
                        double Num = (Data.LineThickness / 2);
                        double BackMaskingThickness1 = 0;
                        double BackMaskingThickness2 = 0;
                        double BackMaskingThickness3 = 0;
                        double Masking = (int)(Data.LineThickness / 5);

                        Rect charrect = new Rect(new Point(MainRect.X - Num, MainRect.Y - Num), new Point(MainRect.BottomRight.X + Num, MainRect.BottomRight.Y + Num));


                        Point chartl = new Point();
                        Point chartl1 = new Point();
                        Point chartl2 = new Point();
                        Point charrt = new Point();
                        Point charrt1 = new Point();
                        Point charrt2 = new Point();


                        if (Data.LineThickness % 5 == 0)
                        {
                            BackMaskingThickness1 = Masking;
                            chartl = new Point(charrect.X, charrect.Y);
                            charrt = new Point(charrect.BottomRight.X, charrect.BottomRight.Y);
                            double MaskingXMargin = Masking;
                            double MaskingYMargin = Masking;
                            BackMaskingThickness2 = Masking;
                            chartl1 = new Point(chartl.X + BackMaskingThickness1 + MaskingXMargin, chartl.Y + BackMaskingThickness1 + MaskingYMargin);
                            charrt1 = new Point(charrt.X - BackMaskingThickness1 - MaskingXMargin, charrt.Y - BackMaskingThickness1 - MaskingYMargin);
                            BackMaskingThickness3 = Masking;
                            chartl2 = new Point(chartl1.X + BackMaskingThickness2 + MaskingXMargin, chartl1.Y + BackMaskingThickness2 + MaskingYMargin);
                            charrt2 = new Point(charrt1.X - BackMaskingThickness2 - MaskingXMargin, charrt1.Y - BackMaskingThickness2 - MaskingYMargin);
                        }
                        else
                        {
                            BackMaskingThickness1 = Masking;
                            chartl = new Point(charrect.X, charrect.Y);
                            charrt = new Point(charrect.BottomRight.X, charrect.BottomRight.Y);

                            // Otherwise the space left after three bands is split into two gaps.
                            // Thickness 12 leaves 6, so both gaps are 3 and each step is 5.
                            // Thickness 11 leaves 5, so the first gap is 3 and the second 2.
                            double MaskingMargin = (Data.LineThickness - (Masking * 3));
                            double MaskingXMargin = 0;
                            double MaskingYMargin = 0;

                            if (MaskingMargin % 2 == 0)
                            {
                                MaskingXMargin = MaskingYMargin = MaskingMargin / 2;
                            }
                            else
                            {
                                MaskingYMargin = (int)(MaskingMargin / 2);
                                MaskingXMargin = MaskingMargin - MaskingYMargin;
                            }

                            BackMaskingThickness2 = Masking;
                            chartl1 = new Point(chartl.X + BackMaskingThickness1 + MaskingXMargin, chartl.Y + BackMaskingThickness1 + MaskingXMargin);
                            charrt1 = new Point(charrt.X - BackMaskingThickness1 - MaskingXMargin, charrt.Y - BackMaskingThickness1 - MaskingXMargin);
                            BackMaskingThickness3 = Masking;
                            chartl2 = new Point(chartl1.X + BackMaskingThickness2 + MaskingYMargin, chartl1.Y + BackMaskingThickness2 + MaskingYMargin);
                            charrt2 = new Point(charrt1.X - BackMaskingThickness2 - MaskingYMargin, charrt1.Y - BackMaskingThickness2 - MaskingYMargin);
                        }


                        PenMasking.Children.Add(DrawClass.OutlineMaskingGroup(chartl, charrt, BackMaskingThickness1));
                        PenMasking.Children.Add(DrawClass.OutlineMaskingGroup(chartl1, charrt1, BackMaskingThickness2));
                        PenMasking.Children.Add(DrawClass.OutlineMaskingGroup(chartl2, charrt2, BackMaskingThickness3));
                    }
                    break;
            }

            //외곽선의 두께가1 일 경우 마진값과 홀수짝수 관계없이 그림  
            if (!(PenMasking is null))
            {
                // With a thickness of 1 or less, two margin-wide bands are added, one outside the
                // rect and one on it, whatever the chosen style.
                if (Data.LineThickness <= 1)
                {


                    PenMasking.Children.Add(DrawClass.OutlineMaskingGroup(
                                    new Point(MainRect.TopLeft.X - Data.LineThickness / 2 - OutLineMargin, MainRect.TopLeft.Y - Data.LineThickness / 2 - OutLineMargin),
                                                new Point(MainRect.BottomRight.X + Data.LineThickness / 2 + OutLineMargin, MainRect.BottomRight.Y + Data.LineThickness / 2 + OutLineMargin),
                                                 OutLineMargin));
                    PenMasking.Children.Add(DrawClass.OutlineMaskingGroup(
                                  new Point(MainRect.TopLeft.X, MainRect.TopLeft.Y),
                                              new Point(MainRect.BottomRight.X, MainRect.BottomRight.Y),
                                               OutLineMargin));



                }
            }

            return PenMasking;
        }

        #region 글자 관련 
        /// <summary>
        /// 글자 주소 인덱싱
        /// </summary>
        public void DrawingText(CharSetting CHAR, DrawingContext DrawingData, ProjectData Pdata, Rect MainRect, BitmapFontinfo bitmapinfo, string DisplayData = null, bool isTextObject = false , object TAG =null)
        {

            // Any of a null setting, UseChar off or the blink-off phase clears DrawingTextGroup,
            // which also removes text from hit testing.
            if (!(CHAR is null))
            {
                if (CHAR.UseChar)
                {

                    //깜빡임 체크
                    bool isBlink = BlinkFunc.BlinkCheck(BlinkCnt, CHAR);


                    if (isBlink)
                    {
                        DrawingGroup DrawingGround = new DrawingGroup();

                        float ShapeAngle = 0;

                        using (DrawingContext gr = DrawingGround.Open())
                        {
                            // Rotation applies only to Shape-class items that have an Angle. The
                            // pivot is the rect center, except that at 90 degrees both offsets use
                            // half the width and at 270 both use half the height. For a rect
                            // (0,0,100,40), 90 gives (50,50) and 0 gives (50,20).
                            if (DrawLargeType == InsertLargeTypes.Shape)
                            {
                                //각도 설정
                                if (!(Angle is null))
                                {
                                    TransformGroup Tg = new TransformGroup();


                                    Point Internalpt = new Point(0, 0);
                                    if (Angle.Angle == 90)
                                    {
                                        Internalpt = new Point(MainRect.X + MainRect.Width / 2, MainRect.Y + MainRect.Width / 2);
                                    }
                                    else if (Angle.Angle == 270)
                                    {
                                        Internalpt = new Point(MainRect.X + MainRect.Height / 2, MainRect.Y + MainRect.Height / 2);
                                    }
                                    else
                                    {
                                        Internalpt = new Point(MainRect.X + MainRect.Width / 2, MainRect.Y + MainRect.Height / 2);
                                    }


                                    RotateTransform Rotat = new RotateTransform(Angle.Angle, Internalpt.X, Internalpt.Y);
                                    ShapeAngle = Angle.Angle;
                                    Tg.Children.Add(Rotat);
                                    gr.PushTransform(Tg);
                                }
                            }


                            //출력문서 저장
                            DrawingTextGroup = DrawTextFunc.DrawText(Pdata, PROJECTDEFINE.BitmapFontInfo, gr, MainRect, CHAR, true, DisplayData, isTextObject, TAG , ShapeAngle);
                            // The Pop runs under the same conditions as the PushTransform above,
                            // so pushes and pops stay paired.
                            if (DrawLargeType == InsertLargeTypes.Shape)
                            {
                                //각도 설정
                                if (!(Angle is null))
                                {
                                    gr.Pop();
                                }
                            }


                        }

                        // The text is composed in its own DrawingGroup, so the rotation push
                        // cannot affect drawing the caller adds to DrawingData afterwards.
                        DrawingData.DrawDrawing(DrawingGround);
                    }
                    else
                    {
                        DrawingTextGroup = null;
                    }
                }
                else
                {
                    DrawingTextGroup = null;
                }
            }
            else
            {
                DrawingTextGroup = null;
            }
        }

        #endregion

        /// <summary>
        /// 객체재 생성 or 변경시 변경된 데이터 적용 각 객체의 변경 경우 새로 불러오기시 가상으로 호출
        /// </summary>
        public virtual void RefreshItem()
        {
            // Rebuilds the address display and the fixed pin after an item is created or reloaded;
            // derived types override it to add their own refresh.
            AddressIDRefresh();
            FixedPinRefresh();
        }

        /// <summary>
        /// 주소값 변경되었을때 객체의 주소값 Refresh
        /// </summary>
        public virtual void RefreshAddress()
        {
            // Does the same work as RefreshItem, kept as its own virtual entry point for address
            // changes.
            AddressIDRefresh();
            FixedPinRefresh();
        }

        /// <summary>
        /// 객체가 선택되여 있는지 Tag을 넣기위한 매소드 (속성변경분 처리 및 별도의 Override)
        /// </summary>
        public virtual void isObjectSelected(bool IsSelected)
        {

        }

        /// <summary>
        /// 포인트값의 수정을 위해 만들어둠
        /// </summary>
        public virtual void PointEditRefresh(int index, Point pt)
        {

        }
        #region 주소 리셋

        /// <summary>
        /// Refreshes the shared IDAddress element of the owning MainDraw, not something held by
        /// this item.
        /// </summary>
        public void AddressIDRefresh()
        {
            if (!(Frmmain is null))
                Frmmain.IDAddress.Refresh();
        }
        #endregion

        /// <summary>
        /// 현재 객체의 고정유무를 체크하기위한 옵션
        /// </summary>
        public bool isFixed
        {
            set
            {
                // A single item writes the flag to the GraphicsLayer entry of its ObjectData; a
                // group writes it to the entry of every ShapeEx child that has ObjectData. Items
                // without ObjectData are skipped.
                switch (ItemType)
                {
                    case GroupTypes.Item:
                        {
                            if (!(ObjectData is null))
                            {
                                GraphicsLayer objectdata = ObjectFunc.GetGraphicsLayerItem(ObjectData);
                                if (!(objectdata is null))
                                    objectdata.isFixed = value;
                            }
                        }
                        break;
                    case GroupTypes.Group:
                        {
                            if (this.Children.Count > 0)
                            {
                                for (int tmp = 0; tmp < this.Children.Count; tmp++)
                                {
                                    ShapeEx Sitem = this.Children[tmp] as ShapeEx;
                                    if (Sitem is null)
                                        continue;

                                    if (Sitem.ObjectData is null)
                                        continue;

                                    GraphicsLayer objectdata = ObjectFunc.GetGraphicsLayerItem(Sitem.ObjectData);
                                    if (!(objectdata is null))
                                        objectdata.isFixed = value;
                                }
                            }
                        }
                        break;
                }

            }
            get
            {
                bool fixedvalue = false;
                // A group reports only its first child's state, so mixed children read as child 0.
                // An empty group, or one with no matching layer entry, reads as not fixed.
                switch (ItemType)
                {
                    case GroupTypes.Item:
                        {
                            if (!(ObjectData is null))
                            {
                                GraphicsLayer objectdata = ObjectFunc.GetGraphicsLayerItem(ObjectData);
                                if (!(objectdata is null))
                                    fixedvalue = objectdata.isFixed;
                            }
                        }
                        break;
                    case GroupTypes.Group:
                        {
                            if (this.Children.Count > 0)
                            {
                                ShapeEx Sitem = this.Children[0] as ShapeEx;
                                if (!(Sitem is null))
                                {
                                    if (!(Sitem.ObjectData is null))
                                    {
                                        GraphicsLayer objectdata = ObjectFunc.GetGraphicsLayerItem(Sitem.ObjectData);
                                        if (!(objectdata is null))
                                            fixedvalue = objectdata.isFixed;
                                    }
                                }
                            }
                        }
                        break;
                }
                return fixedvalue;
            }
        }

        public void FixedPinRefresh()
        {



            // When pins are shown, existing pin adorners are redrawn. A new one is added only when
            // none is found, so repeated calls do not stack pins. Before the element is in a tree
            // the layer is null and nothing happens, which is why Loaded calls this again.
            if (PROJECTDEFINE.isFixPinShow)
            {

                if (AdornerLayerManger is null)
                    AdornerLayerManger = AdornerLayer.GetAdornerLayer(this);

                if (!(AdornerLayerManger is null))
                {

                    Adorner[] adoners = AdornerLayerManger.GetAdorners(this);

                    bool isCheck = false;
                    if (!(adoners is null))
                    {
                        foreach (Adorner adorner in adoners)
                        {

                            PinAdorner fmadoner = adorner as PinAdorner;
                            if (fmadoner is null)
                                continue;

                            fmadoner.Refresh();
                            isCheck = true;
                        }
                    }

                    if (isCheck == false)
                    {
                        PinAdorners = new PinAdorner(this, this, Frmmain);
                        AdornerLayerManger.Add(PinAdorners);
                    }
                }


            }
            else
            {
                // When pins are hidden, every pin adorner on this element is removed. The cached
                // layer is dropped only when neither ALLisObjectVisable nor ALLisObjectAddress is
                // on.
                if (!(AdornerLayerManger is null))
                {

                    Adorner[] adoners = AdornerLayerManger.GetAdorners(this);
                    if (!(adoners is null))
                    {
                        if (adoners.Length > 0)
                        {
                            foreach (Adorner adorner in adoners)
                            {
                                PinAdorner fmadoner = adorner as PinAdorner;
                                if (fmadoner is null)
                                    continue;

                                fmadoner.Dispose();
                                AdornerLayerManger.Remove(fmadoner);
                            }
                        }
                    }

                    if (PROJECTDEFINE.ALLisObjectVisable || PROJECTDEFINE.ALLisObjectAddress)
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
        /// The assigned value is ignored; the setter only reapplies the project-wide
        /// PROJECTDEFINE.isFixPinShow setting.
        /// </summary>
        public bool isFixedPinVisable
        {
            set
            {
                FixedPinRefresh();
            }
            
        }
    

        /// <summary>
        /// 핀의 Refresh 용
        /// </summary>
        private class PinAdorner : Adorner
        {
            /// <summary>
            /// Adorner that draws the pin icon left of the item and toggles the item's fixed state
            /// on a double-click or through a context menu.
            /// </summary>
            private MainDraw Frmmain;
            private ShapeEx Sitem;
            private RectangleGeometry PinRect = new RectangleGeometry();


            private EllipseGeometry AddrRect = new EllipseGeometry();

            public Action<bool> PinClickEvent = null;

            public PinAdorner(UIElement adornedElement, ShapeEx m_Sitem, MainDraw m_Frmmain) : base(adornedElement)
            {
                Frmmain = m_Frmmain;
                Sitem = m_Sitem;
            }



            /// <summary>
            /// Items inside a group and items that are not hit-test visible get no pin; otherwise
            /// the icon follows the current isFixed value.
            /// </summary>
            protected override void OnRender(DrawingContext drawingContext)
            {
                if (Sitem.isParentGroup == false)
                {
                    if (!Sitem.IsHitTestVisible)
                        return;

                    if (Sitem.isFixed)
                        CreatePinFix(drawingContext);
                    else
                        CreatePinUnFix(drawingContext);
                }
            }
            private FormattedText CreateFormattedText(String str, Brush FontColor, double FontSize)
            {
                return new FormattedText(str, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("tahoma"), FontSize, FontColor);
            }

            /// <summary>
            /// While the pointer is over the pin, isFixedMouseOver tells the item that pin clicks
            /// should not select or drag it.
            /// </summary>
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

            /// <summary>
            /// Only a double-click inside PinRect toggles the fixed state; that click is kept from
            /// the base handler, while single clicks pass through unchanged.
            /// </summary>
            protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
            {
                bool isMarking = false;
                if (!Sitem.isParentGroup)
                {
                    if (!(e.ClickCount < 2))
                    {
                        if (PinRect.FillContains(e.GetPosition(this)))
                        {
                            if (Sitem.isFixed)
                                Sitem.isFixed = false;
                            else
                                Sitem.isFixed = true;

                            this.InvalidateVisual();

                            isMarking = true;
                        }
                    }
                }

                if (!isMarking)
                    base.OnPreviewMouseLeftButtonDown(e);
            }

            protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
            {
                // A new menu is built on every right-click so its text matches the current state.
                // The text comes from the application resource with the given fallback.
                ContextMenu = new ContextMenu();

                MenuItem item1 = new MenuItem();

                if (Sitem.isFixed)                    
                   item1.Header = sydetro.iasm.Module.GetAppResource("__SYS_2968", "고정핀 해제");
                else
                   item1.Header = sydetro.iasm.Module.GetAppResource("__SYS_2969", "고정핀 설정");


                item1.Click += (sender, ex) =>
                {
                    // Choosing the item clears the current selection through SelectAllNone before
                    // toggling, so the item is not left selected while its lock changes.
                    if (!(Frmmain is null))
                        Frmmain.SelectAllNone(true);

                    Sitem.isFixed = !Sitem.isFixed;
                    this.InvalidateVisual();
                };


                this.ContextMenu.Items.Add(item1);

                this.ContextMenu.IsOpen = true;
            }

            public void Refresh()
            {
                this.InvalidateVisual();
            }

            public void Dispose()
            {
               
            }


            /// <summary>
            /// Converts the resource bitmap to a PNG stream and a BitmapFrame on every render.
            /// PinRect is placed at (-20,0) with size 20x20, just left of the top-left corner, and
            /// the double-click test reuses this rect.
            /// </summary>
            private void CreatePinFix(DrawingContext drawingContext)
            {
                System.Drawing.Image images = GarphicDrawingPannelLibrary.Properties.Resources.atdesigner_ic_pin_p;

                MemoryStream ms = new MemoryStream();
                images.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

                Point pt = new Point(-20, 0);
                PinRect.Rect = new Rect(pt, new Size(20, 20));

                BitmapFrame BitmapFrame = BitmapFrame.Create(ms);
                drawingContext.DrawImage(BitmapFrame, PinRect.Rect);



            }

            /// <summary>
            /// Draws the unfixed icon with the same placement, so the clickable area does not move
            /// when the state changes.
            /// </summary>
            private void CreatePinUnFix(DrawingContext drawingContext)
            {

                System.Drawing.Image images = GarphicDrawingPannelLibrary.Properties.Resources.atdesigner_ic_pin_n;

                MemoryStream ms = new MemoryStream();
                images.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

                Point pt = new Point(-20, 0);
                PinRect.Rect = new Rect(pt, new Size(20, 20));

                BitmapFrame BitmapFrame = BitmapFrame.Create(ms);
                drawingContext.DrawImage(BitmapFrame, PinRect.Rect);

            }
        }

        #region Animation
        /// <summary>
        /// The repeat flag, object size and duration are stored before the start call because the
        /// helper reads them from its fields while starting and again on each chained segment.
        /// </summary>
        public void AnimationPathStart(bool isRepeat, Size ObjectSize,int PathSecondTime, List<HwCommList<Point>> RealPointToTalData, AnmationClass.AnimationMode isBitSingleMove)
        {
            AnimationControl.PathisRepeatPathAni = isRepeat;
            AnimationControl.PathObjectSize = ObjectSize;
            AnimationControl.PathSecondTime = PathSecondTime;
            AnimationControl.AnimationPathStart(RealPointToTalData, isBitSingleMove);
        }

        public void AnimationPathStop()
        {
            AnimationControl.AnimationPathStop(true);
        }

        /// <summary>
        /// The duration and repeat flag are set first because the rotation start reads them from
        /// the helper's fields.
        /// </summary>
        public void AnimationAngleStart(bool isRepeatAngleAni, int AngleSecondTime,List<double> RealAngleToTalData, List<bool> isAngleReverses, AnmationClass.AnimationMode isBitSingleMove)
        {
            AnimationControl.AngleSecondTime = AngleSecondTime;
            AnimationControl.isRepeatAngleAni = isRepeatAngleAni;
            AnimationControl.AnimationAngleStart(RealAngleToTalData, isAngleReverses, isBitSingleMove);
        }

        public void AnimationRotationStop()
        {
            AnimationControl.AnimationRotationStop(true);
        }


        #region AnimationPath

        /// <summary>
        /// 이벤트가 가능한 포인트 들
        /// </summary>
        public HwCommList<Point> AnimationPathPoints
        {
            get { return m_AnimationPathPoints; }
            set { m_AnimationPathPoints = value; }
        }
        #endregion

        #endregion


        /// <summary>
        /// Point Change에 의한 객체의 Refresh
        /// 라인등에서 사용됨
        /// 원본을 참조할 수있게 번경하면서 기존 설정에 원본 설정을 더해준 함
        /// </summary>
        public void ShapePointRefresh(int index, Point pt)
        {

            // Nothing happens unless the point really changes. The block flag stops the next
            // layout pass from re-deriving the points just set. With ItemType Group, the
            // isGroupClear argument of true makes InitPointItem clear the children.
            if (Points[index].X != pt.X || Points[index].Y != pt.Y)
            {
                Points[index] = pt;

                isLinesPointChangeBlock = true;

                InitPointItem(Points, ItemType, true, true);

                if (DrawType == InsertTypes.MultiLine || DrawType == InsertTypes.Polygon)
                    this.InvalidateVisual();
            }
        }
        public void BreforeShapeAngleRefresh()
        {
            // Matches exact runtime types only, so a type derived from these classes falls
            // through. Other types leave both edit values unchanged.
            if (!(ObjectData is null))
            {
                if (ObjectData.GetType() == typeof(DrawRoundRectangle))
                {
                    DrawRoundRectangle dr = (DrawRoundRectangle)ObjectData;
                    PointEditValue = dr.EdgeRound;
                }
                else if (ObjectData.GetType() == typeof(DrawFan))
                {
                    DrawFan dr = (DrawFan)ObjectData;
                    PointEditValue = dr.StartAngle;
                    PointEditValue2 = dr.EndAngle;
                }
                else if (ObjectData.GetType() == typeof(DrawChord))
                {
                    DrawChord dr = (DrawChord)ObjectData;
                    PointEditValue = dr.StartAngle;
                    PointEditValue2 = dr.EndAngle;
                }
                else if (ObjectData.GetType() == typeof(DrawArc))
                {
                    DrawArc dr = (DrawArc)ObjectData;
                    PointEditValue = dr.StartAngle;
                    PointEditValue2 = dr.EndAngle;
                }
            }
        }

        /// <summary>
        /// 크기 변경시 포인트 재계산
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            // Resize pass: the points are first snapshotted, then rescaled from the new Canvas
            // values against the last ShapeExRenderSize.
            bool isGroup = false;

            BeforePointRefresh(false);

            switch (ItemType)
            {
                case GroupTypes.Item:
                    {
                        // Before the element is loaded, Canvas values are not trusted and only the
                        // base measure runs, apart from the snapshot above.
                        if (!this.IsLoaded)
                            return base.MeasureOverride(constraint);

                        switch (DrawType)
                        {
                            case InsertTypes.Line:
                            case InsertTypes.MultiLine:
                            case InsertTypes.Polygon:
                                {
                                    if (!isParentGroup)
                                    {
                                        // A pending block flag is used up here, leaving points set
                                        // directly by ShapePointRefresh, SETAngle or InitPointItem
                                        // untouched for this one pass.
                                        if (isLinesPointChangeBlock)
                                        {
                                            isLinesPointChangeBlock = false;
                                        }
                                        else
                                        {
                                            // Each point keeps its offset from the old left edge,
                                            // scaled by new width over old width. With an old rect
                                            // X of 100 and ActualWidth 50, now Width 100 at Left
                                            // 100, x 125 becomes 100 + 25 * 2 = 150. A NaN result
                                            // falls back to the new left edge.
                                            double BeforeX = ShapeExRenderSize.X;
                                            double BeforeWidth = this.ActualWidth;
                                            double CurrentX = GetLeft(this);
                                            double CurrentWidth = this.Width;
                                            bool isXChange = false;
                                            if (BeforeX != CurrentX || BeforeWidth != CurrentWidth)
                                                isXChange = true;

                                            double BeforeY = ShapeExRenderSize.Y;
                                            double BeforeHeight = this.ActualHeight;
                                            double CurrentY = GetTop(this);
                                            double CurrentHeight = this.Height;
                                            bool isYChange = false;
                                            if (BeforeY != CurrentY || BeforeHeight != CurrentHeight)
                                                isYChange = true;

                                            for (int tmp = 0; tmp < Points.Count; tmp++)
                                            {
                                                double px = Points[tmp].X;
                                                if (isXChange)
                                                {
                                                    double OffsetX = Points[tmp].X - ShapeExRenderSize.X;
                                                    px = CurrentX + OffsetX * CurrentWidth / BeforeWidth;
                                                    if (double.IsNaN(px))
                                                        px = CurrentX;
                                                }

                                                double py = Points[tmp].Y;
                                                if (isYChange)
                                                {
                                                    double OffsetY = Points[tmp].Y - ShapeExRenderSize.Y;
                                                    py = CurrentY + OffsetY * CurrentHeight / BeforeHeight;
                                                    if (double.IsNaN(py))
                                                        py = CurrentY;
                                                }

                                                Points[tmp] = new Point(px, py);
                                            }
                                        }
                                    }
                                }
                                break;
                            default:
                                {
                                    if (!isParentGroup)
                                    {
                                        // For two-point shapes the rect is taken straight from the
                                        // Canvas values, and its corners become points 0 and 1.
                                        ShapeExRenderSize = new Rect(GetLeft(this), GetTop(this), this.Width, this.Height);
                                        StartPoint = ShapeExRenderSize.TopLeft;
                                        EndPoint = ShapeExRenderSize.BottomRight;
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case GroupTypes.Group:
                    {
                        if (!this.IsLoaded)
                            return base.MeasureOverride(constraint);

                        // With Width and Height set, WPF limits the measure constraint to them, so
                        // these ratios are new size over the group's last rect.
                        double NewWidth = constraint.Width;
                        double OldWidth = ShapeExRenderSize.Width;
                        double NewHeight = constraint.Height;
                        double OldHeight = ShapeExRenderSize.Height;

                        // Each child's offset and size inside the group are scaled by the same
                        // ratios. With an old width 100 and a new 200, a child at 10 and 20 wide
                        // moves to 20 and becomes 40 wide. NaN results keep the old values.
                        foreach (ShapeEx child in this.Children)
                        {
                            double ChildLeft = child.GroupBoxGetLeft();
                            double ChildWidth = child.Width;
                            double NewLeft = ChildLeft * NewWidth / OldWidth;
                            double NewChildWidth = ChildWidth * NewWidth / OldWidth;

                            double ChildTop = child.GroupBoxGetTop();
                            double ChildHeight = child.Height;
                            double NewTop = ChildTop * NewHeight / OldHeight;
                            double NewChildHeight = ChildHeight * NewHeight / OldHeight;

                            if (double.IsNaN(NewLeft))
                                NewLeft = ChildLeft;
                            if (double.IsNaN(NewChildWidth))
                                NewChildWidth = ChildWidth;

                            SetLeft(child, NewLeft);
                            child.Width = NewChildWidth;

                            if (double.IsNaN(NewTop))
                                NewTop = ChildTop;
                            if (double.IsNaN(NewChildHeight))
                                NewChildHeight = ChildHeight;

                            SetTop(child, NewTop);
                            child.Height = NewChildHeight;

                            double ParentLeft = GetLeft(child.GroupParent);
                            double ParentTop = GetTop(child.GroupParent);

                            // A child point is rebuilt from the parent's Left plus the scaled
                            // child offset plus the point's offset times the child's own ratio.
                            // For the child above, a point 5 right of its rect lands at parent
                            // Left + 20 + 10.
                            for (int tmp = 0; tmp < child.Points.Count; tmp++)
                            {
                                double OffsetX = child.Points[tmp].X - child.ShapeExRenderSize.X;
                                double BaseX = ParentLeft + ChildLeft * NewWidth / OldWidth;
                                if (double.IsNaN(BaseX))
                                    BaseX = ParentLeft;

                                double px = BaseX + OffsetX * NewChildWidth / ChildWidth;
                                if (double.IsNaN(px))
                                    px = BaseX;

                                double OffsetY = child.Points[tmp].Y - child.ShapeExRenderSize.Y;
                                double BaseY = ParentTop + ChildTop * NewHeight / OldHeight;
                                if (double.IsNaN(BaseY))
                                    BaseY = ParentTop;

                                double py = BaseY + OffsetY * NewChildHeight / ChildHeight;
                                if (double.IsNaN(py))
                                    py = BaseY;

                                child.Points[tmp] = new Point(px, py);
                            }

                            child.FireInternalPointEvent();
                            child.InvalidateVisual();
                        }

                        isGroup = true;
                    }
                    break;
            }

            // Once loaded, ShapeExRenderSize is reset to the new Canvas rect so the next pass
            // starts from zero change. A group also moves its points 0 and 1 to the rect corners.
            if (this.IsLoaded)
            {
                RefreshInternalSize();
                ShapeExRenderSizeRefresh();

                if (isGroup)
                {
                    StartPoint = ShapeExRenderSize.TopLeft;
                    EndPoint = ShapeExRenderSize.BottomRight;
                }

                if (!(Frmmain is null))
                    Frmmain.FireEventRealTimeSizeChange(this);
            }

            // Set even when not loaded, so the arrange pass that follows skips its move pass once.
            isMeasureOverride = true;

            if (!(Frmmain is null))
                Frmmain.IDAddress.Refresh();

            return base.MeasureOverride(constraint);
        }

        /// <summary>
        /// 위치 변경시 포인트 재계산
        /// </summary>
        protected override Size ArrangeOverride(Size constraint)
        {
            // Move pass: when no measure ran just before, the difference between Canvas Left/Top
            // and ShapeExRenderSize is added to every point.
            bool isGroup = false;

            if (this.IsLoaded)
            {
                if (!isMeasureOverride)
                {
                    BeforePointRefresh(true);

                    switch (ItemType)
                    {
                        case GroupTypes.Item:
                            {
                                switch (DrawType)
                                {
                                    case InsertTypes.Line:
                                    case InsertTypes.MultiLine:
                                    case InsertTypes.Polygon:
                                        {
                                            if (isLinesPointChangeBlock)
                                            {
                                                isLinesPointChangeBlock = false;
                                            }
                                            else
                                            {
                                                if (!isParentGroup)
                                                {
                                                    // For an item whose rect X is 100 and Left now 130,
                                                    // every point shifts 30 right. Group children are
                                                    // skipped here because the group moves their points.
                                                    double MoveX = GetLeft(this) - ShapeExRenderSize.X;
                                                    double MoveY = GetTop(this) - ShapeExRenderSize.Y;

                                                    if (MoveX != 0 || MoveY != 0)
                                                    {
                                                        for (int tmp = 0; tmp < Points.Count; tmp++)
                                                            Points[tmp] = new Point(Points[tmp].X + MoveX, Points[tmp].Y + MoveY);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    default:
                                        {
                                            if (!isParentGroup)
                                            {
                                                double MoveX = GetLeft(this) - ShapeExRenderSize.X;
                                                double MoveY = GetTop(this) - ShapeExRenderSize.Y;

                                                if (MoveX != 0 || MoveY != 0)
                                                {
                                                    for (int tmp = 0; tmp < Points.Count; tmp++)
                                                        Points[tmp] = new Point(Points[tmp].X + MoveX, Points[tmp].Y + MoveY);
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                            break;
                        case GroupTypes.Group:
                            {
                                // Children keep their Canvas offsets inside the moved group, so
                                // only their points are shifted by the group's delta.
                                double MoveX = GetLeft(this) - ShapeExRenderSize.X;
                                double MoveY = GetTop(this) - ShapeExRenderSize.Y;

                                foreach (ShapeEx child in this.Children)
                                {
                                    child.ShapeExRenderSizeRefresh();

                                    for (int tmp = 0; tmp < child.Points.Count; tmp++)
                                        child.Points[tmp] = new Point(child.Points[tmp].X + MoveX, child.Points[tmp].Y + MoveY);

                                    child.FireInternalPointEvent();
                                }

                                isGroup = true;
                            }
                            break;
                    }
                }
                else
                {
                    isMeasureOverride = false;
                }
            }

            // The rect is refreshed on every arrange, which makes the shift one-shot: a later
            // arrange with no real move finds a zero delta and leaves the points alone.
            ShapeExRenderSizeRefresh();

            if (isGroup)
            {
                StartPoint = ShapeExRenderSize.TopLeft;
                EndPoint = ShapeExRenderSize.BottomRight;
            }

            FireInternalPointEvent();

            if (!(Frmmain is null))
                Frmmain.IDAddress.Refresh();

            return base.ArrangeOverride(constraint);
        }

        /// <summary>
        /// 객체 이동
        /// </summary>
        public bool TransMove(Point pt, Rect TotalSize, PointCalcultypes Type, LibrarySolution.PointFunc.SizeChangeTypes SizeDirect = LibrarySolution.PointFunc.SizeChangeTypes.None)
        {
            // The owning MainDraw decides the target position and whether the move is allowed, so
            // this needs Frmmain set. A refused move changes nothing.
            bool isMoved = false;
            bool isMovable = true;

            Point MovePoint = Frmmain.MoveShapeCore(this, pt, TotalSize, Type, ref isMovable, SizeDirect);

            if (!isMovable)
                return isMoved;

            double CurrentLeft = GetLeft(this);
            double CurrentTop = GetTop(this);

            if (CurrentLeft != MovePoint.X || CurrentTop != MovePoint.Y)
            {
                SetLeft(this, MovePoint.X);
                SetTop(this, MovePoint.Y);
                // UpdateLayout runs the pending measure and arrange passes at once, so the points
                // are already shifted when this returns.
                this.UpdateLayout();
                this.Arrange(new Rect(MovePoint.X, MovePoint.Y, ShapeExRenderSize.Width, ShapeExRenderSize.Height));
                isMoved = true;
            }
            else
            {
                // With no movement the points are snapshotted again, so the next comparison starts
                // from their current state.
                BeforePointRefresh(true);
                isMoved = false;
            }

            return isMoved;
        }

        /// <summary>
        /// 포인트 변경에 의한 크기 및 위치 적용
        /// </summary>
        public void TransMoveSize(HwCommList<Point> Data, bool isParentGroup = false, GroupTypes isGroup = GroupTypes.Item, bool isShapeExRenderSizeSave = true)
        {
            // The isParentGroup parameter hides the field of the same name. Group members take the
            // InitPointGroup path; everything else goes through InitPointItem.
            if (!isParentGroup)
                InitPointItem(Data, isGroup, false, isShapeExRenderSizeSave);
            else
                InitPointGroup(Data);
        }

        /// <summary>
        /// 전 포인트의 성분( 기본.....)
        /// </summary>
        public HwCommList<Point> BeforePoints
        {
            get { return m_BeforePoints; }
            set { m_BeforePoints = value; }
        }

        /// <summary>
        ///  이동전 포인트 성분(다른 유지관련엥서 작동)
        /// </summary>
        public void BeforePointRefresh(bool isMove)
        {

            // While the block flag is set, the earlier snapshot is kept. Before loading, and on
            // moves, a new snapshot is always taken. On resizes with image preview on, a snapshot
            // is taken only when SizeForeceRefesh is set, and that flag is used up.
            if (isLinesPointChangeBlock)
                return;

            if(this.IsLoaded == false)
            {
                   CoreBeforePointRefresh();
            }
            else
            {

                if (isMove)
                {
                    CoreBeforePointRefresh();
                }
                else
                {

                    if (!(Frmmain is null))
                    {
                        if (!(Frmmain.CurrentOption is null))
                        {
                            if (Frmmain.CurrentOption.ImagePreview)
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
                    else
                    {
                        CoreBeforePointRefresh();
                    }
                }
            }
        }
        public void CoreBeforePointRefresh()
        {
            // Point is a value type, so the snapshot is a true copy that later point edits cannot
            // change.
            if (BeforePoints.Count != 0)
                BeforePoints.Clear();

            foreach (Point tmp in Points)
                BeforePoints.Add(new Point(tmp.X, tmp.Y));

            BeforeShapeExRenderSize = new Rect(ShapeExRenderSize.X, ShapeExRenderSize.Y, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
        }

        /// <summary>
        /// 포인트에 의하 이번경
        /// </summary>
        public HwCommList<Point> Points
        {
            get { return _Points; }
            set { _Points = value; }
        }

        /// <summary>
        /// 시작점과 끝점
        /// </summary>
        public void InitPointGroup(HwCommList<Point> m_Points)
        {
            //초기변수 세팅
            _Points = m_Points;

            // Needs at least two points and a non-null GroupParent, because Canvas.GetLeft rejects
            // null. The group-relative position comes from InternalPointTrans.
            StartPoint = _Points[0];
            EndPoint = _Points[1];
            ShapeExRenderSize = new Rect(StartPoint, EndPoint);
            Point ptds = InternalPointTrans(ShapeExRenderSize.Location);



            SetLeft(this, ptds.X);
            SetTop(this, ptds.Y);
            this.Width = ShapeExRenderSize.Width;
            this.Height = ShapeExRenderSize.Height;

        }

        #region 대표 포인트 설정
        /// <summary>
        /// 폴리곤 화살표 경우 처리는 어떻게 할까...
        /// </summary>
        public void InitPointItem(HwCommList<Point> m_Points, GroupTypes _ShapeMODE = GroupTypes.Item, bool isGroupClear = true, bool isShapeExRenderSizeSave = true)
        {
            // Sets ItemType, stores the points and derives the rect for the item's kind. Writing
            // Left, Top, Width and Height afterwards starts a layout pass, which is why callers
            // set isLinesPointChangeBlock first.
            Rect ShapeRect = new Rect();



            ItemType = _ShapeMODE;

            switch (ItemType)
            {
                case GroupTypes.Item:
                    {

                        _Points = m_Points;


                        // Multi-point shapes use the bounds of all points. When the rect is not to
                        // be saved and the bounds have not changed, no layout pass will follow, so
                        // the event and the redraw are raised here.
                        if (DrawType == InsertTypes.MultiLine || DrawType == InsertTypes.Polygon || DrawType == InsertTypes.AnimationMove)
                        {
                            ShapeRect = sydetro.iasm.MathEx.Point_RectPointofRange(_Points);

                            

                            if (isShapeExRenderSizeSave == false)
                            {
                                if (ShapeExRenderSize.TopLeft == ShapeRect.TopLeft && ShapeExRenderSize.BottomRight == ShapeRect.BottomRight)
                                {
                                    FireInternalPointEvent();
                                    this.InvalidateVisual();
                                }
                                else
                                {
                                    ShapeExRenderSize = ShapeRect;
                                }
                            }
                        }
                        else if (DrawType == InsertTypes.Line)
                        {
                           

                            StartPoint = _Points[0]; //StartPoint는 라인의 첫번째 객체를 가져옴
                            EndPoint = _Points[1]; //EndPoint는 라인의 두번째 객체를 가져옴

                            ShapeExRenderSize = ShapeRect = sydetro.iasm.MathEx.Point_RectPointofRange(_Points);


                        }
                        else
                        {
                            // Two-point shapes take points 0 and 1 as opposite corners; building a
                            // Rect from two points orders them, so the drag direction does not
                            // matter.
                            StartPoint = _Points[0]; //StartPoint는 라인의 첫번째 객체를 가져옴
                            EndPoint = _Points[1]; //EndPoint는 라인의 두번째 객체를 가져옴
                            ShapeRect = new Rect(StartPoint, EndPoint);


                        }
                    }
                    break;
                case GroupTypes.Group:
                    {
                        
                        _Points = m_Points;
                        StartPoint = _Points[0]; //StartPoint는 라인의 첫번째 객체를 가져옴
                        EndPoint = _Points[1]; //EndPoint는 라인의 두번째 객체를 가져옴

                       ShapeRect = new Rect(StartPoint, EndPoint);

                        // Clearing the children lets a group be rebuilt from scratch;
                        // ShapePointRefresh passes true here as well.
                        if (isGroupClear)
                            this.Children.Clear();



                    }
                    break;
            }

            if (isShapeExRenderSizeSave)
                ShapeExRenderSize = ShapeRect;

            // A NaN or infinite rect value leaves the Canvas position and size as they were, so
            // broken point data cannot push the element off the surface.
            if (!(ShapeRect.Left.isNaNOrInfinity() || ShapeRect.Top.isNaNOrInfinity() || ShapeRect.Width.isNaNOrInfinity() ||
                ShapeRect.Height.isNaNOrInfinity()))
            {
                base.SetValue(LeftProperty, ShapeRect.Left);
                base.SetValue(TopProperty, ShapeRect.Top);
                this.Width = ShapeRect.Width;
                this.Height = ShapeRect.Height;
            }
        }


        /// <summary>
        /// 내부의 크기 변경시 변경점의 변화가 객체 변화에 따른 선 또는 기타 변화로 인해 이벤트 반영
        /// </summary>
        private void FireInternalPointEvent()
        {
            
            if (!(Frmmain is null))
            {
                if (Frmmain.SimulationMode == SimulationModes.Not)
                {
                    if (!(InternalPointChangeEvent is null))
                        InternalPointChangeEvent(this);
                }
            }
        }

        /// <summary>
        /// 도형의 시작점위치의 포인트 위치
        /// </summary>
        public Point StartPoint
        {
            // Guards only against an empty list; once any point exists, EndPoint needs at least
            // two.
            set
            {
                if (_Points.Count != 0)
                    _Points[0] = value;
            }
            get
            {
                if (_Points.Count != 0)
                    return _Points[0];
                else
                    return new Point(0, 0);
            }
        }

        /// <summary>
        /// 도형의 끝점위치의 포인트 위치
        /// </summary>
        public Point EndPoint
        {
            set
            {
                if (_Points.Count != 0)
                    _Points[1] = value;
            }
            get { 
                if (_Points.Count != 0)
                    return _Points[1];
                else
                    return new Point(0, 0);
            }
        }
        #endregion


        #region OutPutPoint
        /// <summary>
        /// 외부에서 객체 그룹 밑에있는 객체의 좌표를 참고한 하위 좌표의 리턴값
        /// </summary>
        private Point InternalPointTrans(Point pt)
        {
            // Returns the distance of pt from GroupParent's position on each axis. With the parent
            // at (50,40) and pt (80,100), the result is (30,60). An unset parent Left or Top falls
            // back to this item's rect.
            Point RefPoint = new Point();
            
            RefPoint = new Point(GetLeft(GroupParent), GetTop(GroupParent));

            if (double.IsNaN(RefPoint.X))
                RefPoint.X = ShapeExRenderSize.X;

            if (double.IsNaN(RefPoint.Y))
                RefPoint.Y = ShapeExRenderSize.Y;

            return new Point(Math.Abs(RefPoint.X - pt.X), Math.Abs(RefPoint.Y - pt.Y));
        }

        /// <summary>
        /// 받는노드의 위치와 현재 포인트의 위치와 통과시키는 포인트의 X 위치
        /// </summary>
        private double InternalXaxis(double X)
        {
            return Math.Abs(GetLeft(this) - X);
        }

        /// <summary>
        /// 외부에서 객체 그룹 밑에 있는 객체의 좌표를 참고한 하위 좌표의 반환값
        /// </summary>
        private double InternalYaxis(double Y)
        {
            return Math.Abs(GetTop(this) - Y);
        }

        /// <summary>
        /// 실제 도면에서의 위치값
        /// </summary>
        public Point OutPointTrans(Point pt)
        {
            // A group member assumes Parent is a Canvas whose Parent is the group ShapeEx, and
            // adds the group position, its own position and pt. With the group at (100,50), the
            // item at (10,5) and pt (2,3), the result is (112,58).
            if (isParentGroup)
            {
                Canvas pr = this.Parent as Canvas;
                ShapeEx psitem = pr.Parent as ShapeEx;
                Point Grouppoint = new Point(GetLeft(psitem), GetTop(psitem));
                Point Itempoint = new Point(GetLeft(this), GetTop(this));
                return new Point(Grouppoint.X + Itempoint.X + pt.X, Grouppoint.Y + Itempoint.Y + pt.Y);
            }
            else
            {
                return new Point(GetLeft(this) + (pt.X), GetTop(this) + (pt.Y));
            }
        }
        /// <summary>
        /// 외부에서 객체 그룹 밑에 있는 객체의 좌표를 참고한 상위 좌표의 실제 리턴값
        /// </summary>
        private double OutXaxis(double X)
        {
            return Math.Abs(GetLeft(this) + X);
        }
        private double OutYaxis(double Y)
        {
            return Math.Abs(GetTop(this) + Y);
        }
        public double GroupBoxGetLeft()
        {
            return GetLeft(this);
        }

        public double GroupBoxGetTop()
        {
            return GetTop(this);
        }
        public double GroupBoxParentLeft()
        {
            // Uses the same two-level parent chain as OutPointTrans to reach the group's Canvas
            // position.
            Canvas pr = this.Parent as Canvas;
            ShapeEx psitem = pr.Parent as ShapeEx;
            return GetLeft(psitem);
        }

        public double GroupBoxParentTop()
        {
            Canvas pr = this.Parent as Canvas;
            ShapeEx psitem = pr.Parent as ShapeEx;
            return GetTop(psitem);
        }
        #endregion

        /// <summary>
        /// 객체의 현재 위치를 변경전 객체의 위치로 리로드
        /// </summary>
        public void MoveInitRect()
        {
            // Records the rect at the start of a drag; OnPreviewMouseDown calls it for every
            // selected item.
            MouseStartRealRect = ShapeExRenderSize;
        }

        /// <summary>
        /// ~강제로 위치값 이동
        /// </summary>
        public void MoveForce(Point pt)
        {
            // Writes Left and Top directly, and the next arrange pass shifts the points by the
            // difference.
            SetLeft(this, pt.X);
            SetTop(this, pt.Y);
        }

        /// <summary>
        /// 그룹 객체의 Point를 직접 이동할 경우
        /// 그룹용 이동 좌표의 리턴값
        /// </summary>
        public void ShapeExItemsLocationRefresh(Point BeforePoint, Point CurrentPoint)
        {
            // Each child's rect is refreshed first. Lines are shifted by CurrentPoint minus
            // BeforePoint; other shapes take points 0 and 1 from their refreshed rect corners.
            foreach (ShapeEx dr in this.Children)
            {
                dr.ShapeExRenderSizeRefresh();

                if (dr.DrawType == InsertTypes.Line)
                {
                    double px = CurrentPoint.X - BeforePoint.X;
                    double py = CurrentPoint.Y - BeforePoint.Y;

                    for (int tmp = 0; tmp < dr.Points.Count; tmp++)
                        dr.Points[tmp] = new Point(dr.Points[tmp].X + px, dr.Points[tmp].Y + py);
                }
                else
                {
                    dr.StartPoint = dr.ShapeExRenderSize.TopLeft;
                    dr.EndPoint = dr.ShapeExRenderSize.BottomRight;
                }


                dr.FireInternalPointEvent();


            }
        }


        /// <summary>
        /// Multiplies each coordinate by its scale, and leaves a coordinate unchanged when its
        /// scale is NaN, infinite or negative. (10,4) with scales 2 and -1 gives (20,4).
        /// </summary>
        private HwCommList<Point> ShapeScaleCalcul(HwCommList<Point> pts, double XScale, double YScale)
        {
            HwCommList<Point> PLMRESULT = new HwCommList<Point>();
            foreach (Point tmp in pts)
            {
                Point NewPoints = tmp;
                if (!(double.IsInfinity(XScale) || double.IsNaN(XScale) || XScale < 0))
                    NewPoints.X = tmp.X * Math.Abs(XScale);

                if (!(double.IsInfinity(YScale) || double.IsNaN(YScale) || YScale < 0))
                    NewPoints.Y = tmp.Y * Math.Abs(YScale);


                PLMRESULT.Add(NewPoints);
            }
            return PLMRESULT;
        }

        public void RefreshInternalSize()
        {
        }

        /// <summary>
        /// 부모객체의 절대값을 빼준 실제 위치를 보여주는 Rect Size
        /// </summary>
        public void ShapeExRenderSizeRefresh()
        {
            // A group member adds the parent group's Canvas position to its own offset. With the
            // group at (100,50) and the member at (10,5), the rect starts at (110,55).
            if (isParentGroup)
            {
                ShapeEx gr = this.Parent as ShapeEx;


                double px = GetLeft(gr);
                double py = GetTop(gr);


                Rect tpm = new Rect(px + GroupBoxGetLeft(),
                     py + GroupBoxGetTop(), this.Width, this.Height);
                ShapeExRenderSize = tpm;
            }
            else
            {
                ShapeExRenderSize = new Rect(GroupBoxGetLeft(),
            GroupBoxGetTop(), this.Width, this.Height);
            }
        }


        public Rect InternalRenderSize
        {
            // Non-line items, and line items outside a group, report a rect at the origin with the
            // current size. Lines inside a group convert their end points relative to the position
            // from GetCurrentPos and then to GroupParent.
            get
            {
                if (isParentGroup)
                {
                    if (DrawType == InsertTypes.Line)
                    {
                        //객체의 하위 객체는 부모의 절대값을 빼줘야함
                        Point ptt = Frmmain.GetCurrentPos(this);

                        Point PT = new Point(StartPoint.X - ptt.X, StartPoint.Y - ptt.Y);
                        Point PLM = new Point(EndPoint.X - ptt.X, EndPoint.Y - ptt.Y);

                        return new Rect(InternalPointTrans(PT), InternalPointTrans(PLM));
                    }
                    else
                    {
                        //객체의 하위 객체는 부모의 절대값을 빼줘야함
                        return new Rect(new Point(0, 0), ShapeExRenderSize.Size);
                    }
                }
                else
                {
                    return new Rect(new Point(0, 0), ShapeExRenderSize.Size);
                }

            }
        }

        #region 객체 사이즈 조절용

        /// <summary>
        ///  시작점, 크기 조절 무한 루프의 소용
        /// </summary>
        public void SizeShape(double pt, Rect TotalSize, LibrarySolution.PointFunc.SizeChangeTypes Types)
        {

            // Left and Top drags shrink by pt only while the result stays positive; with a width
            // of 100, pt 30 gives 70 and pt 120 changes nothing. Bottom and Right drags grow only
            // while the far edge stays within Frmmain.ScreenSize.
            switch (Types)
            {
                case LibrarySolution.PointFunc.SizeChangeTypes.LEFT:
                    {
                        double Data = TotalSize.Width - pt;
                        if (Data > 0)
                            this.Width = TotalSize.Width - pt;
                    }
                    break;
                case LibrarySolution.PointFunc.SizeChangeTypes.TOP:
                    {
                        double Data = TotalSize.Height - pt;
                        if (Data > 0)
                            this.Height = TotalSize.Height - pt;
                    }
                    break;
                case LibrarySolution.PointFunc.SizeChangeTypes.Bottom:
                    {
                        double Data = TotalSize.Bottom + pt;
                        if (Data <= Frmmain.ScreenSize.Height)
                            this.Height = TotalSize.Height + pt;
                    }
                    break;
                case LibrarySolution.PointFunc.SizeChangeTypes.Right:
                    {
                        double Data = TotalSize.Right + pt;
                        if (Data <= Frmmain.ScreenSize.Width)
                            this.Width = TotalSize.Width + pt;
                    }
                    break;
            }
        }
        public void SizeShapeRateConstant(double pt, Rect TotalSize, LibrarySolution.PointFunc.SizeChangeTypes Types)
        {

            // Both dimensions change by the same amount pt rather than in ratio: 100x50 grown by
            // 10 becomes 110x60. A change is applied only when both limits pass.
            if (Types == LibrarySolution.PointFunc.SizeChangeTypes.RIGHT || Types == LibrarySolution.PointFunc.SizeChangeTypes.BOTTOM)
            {
                double DataWidth = TotalSize.Right + pt;
                double DataHeight = TotalSize.Bottom + pt;
                if (DataWidth <= Frmmain.ScreenSize.Width)
                {
                    if (DataHeight <= Frmmain.ScreenSize.Height)
                    {
                        this.Width = TotalSize.Width + pt;
                        this.Height = TotalSize.Height + pt;
                    }
                }
            }
            else
            {
                double DataWidth = TotalSize.Width - pt;
                double DataHeight = TotalSize.Height - pt;
                if (DataWidth > 0)
                {
                    if (DataHeight > 0)
                    {
                        this.Width = TotalSize.Width - pt;
                        this.Height = TotalSize.Height - pt;
                    }
                }

            }
        }
        #endregion

        #region 오브젝트 작성 정보 처리
        public bool IsSelected
        {
            // Every assignment passes through the isObjectSelected hook, even one that does not
            // change the value.
            set
            {
                _IsSelected = value;
                isObjectSelected(_IsSelected);
            }
            get { return _IsSelected; }
        }

        public bool IsRoate
        {
            set { isRotate = value; }
            get { return isRotate; }

        }
        public InsertTypes DrawType
        {
            set { _DrawType = value; }
            get { return _DrawType; }
        }

        public InsertLargeTypes DrawLargeType
        {
            set { _DrawLargeType = value; }
            get { return _DrawLargeType; }
        }
        public GraphicsCommStruct ObjectData
        {
            set { _ObjectData = value; }
            get { return _ObjectData; }
        }

        public MainDraw Frmmain
        {
            set { _Frmmain = value; }
            get { return _Frmmain; }
        }

        public int Key
        {
            set
            {
                _Key = value;
                if (_Key == 0)
                {

                }
            }
            get
            {
                if (_Key == -1)
                {

                }
                return _Key;
            }

        }

        public bool isMouseDoubleClick
        {
            set { _isMouseDoubleClick = value; }
            get { return _isMouseDoubleClick; }
        }

        #endregion


        /// <summary>
        /// 주소값 확인용 태그 리스트 keys
        /// </summary>
        public String[] TagKeys { get { return TagLists.Keys.ToArray(); } }

        /// <summary>
        /// 등록되어 있는 키 값을 추가 또는 변경 추가시 에러일경우 false
        /// </summary>
        public void SetTag(string Key, dynamic Data)
        {
            // An existing key is removed and re-added only with non-null data, so passing null
            // deletes it. A new key is added even with null data.
            if (TagLists is null)
                TagLists = new SortedList<string, dynamic>();

            if (TagLists is null)
                return;

            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (!(Data is null))
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {

                if (TagLists is null)
                    return;

                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// 등록되어 있는 키의 태그 값을 가져옴
        /// </summary>
        public dynamic GetTag(string Key)
        {
            // A key for which ToTrim() gives an empty string returns null before the list is
            // searched.
            if (Key.ToTrim() == "")
                return null;

            dynamic Result = null;

            if (TagLists is null)
                TagLists = new SortedList<string, dynamic>();

            if (TagLists is null)
                return Result;

            if (TagLists.ContainsKey(Key))
                Result = TagLists[Key];

            return Result;
        }

        /// <summary>
        /// Tag 리스트에서 삭제
        /// </summary>
        public bool RemoveTag(string Key)
        {
            // Returns false when the key is not present.
            return TagLists.Remove(Key);
        }

        /// <summary>
        /// 등록되어 있는 태그 값을 String으로 가져옴
        /// </summary>
        public String GetTagString(string Key)
        {
            // Both missing keys and null values come back as an empty string.
            if (Key.ToTrim() == "")
                return "";

            dynamic InvoiceItem = GetTag(Key);
            if (InvoiceItem is null)
                return "";

            return InvoiceItem.ToString();
        }


        public int GroupKey
        {
            get { return _GroupKey; }
            // Every assignment raises EventGroupIDChanged, and the new value also switches how
            // SimulationRefresh handles this element.
            set
            {
                
                _GroupKey = value;
                FireEventGroupIDChanged();
            }
        }

        private void FireEventGroupIDChanged()
        {
            if (!(EventGroupIDChanged is null))
                EventGroupIDChanged(this);
        }
        /// <summary>
        /// 그룹 객체의 따른 하위객체의 추가시 Refresh 및 구분자 함수 들
        /// </summary>
        public void GroupChildAdd(ShapeEx item)
        {
            this.Children.Add(item);
        }


        #region 각도변경

        /// <summary>
        /// 객체의 이전 각도를 담고 있는 변수:)
        /// </summary>
        public AngleInfo Angle;

        /// <summary>
        /// After SETAngle it holds a copy of the updated angle.
        /// </summary>
        public AngleInfo BeforeAngle = new AngleInfo();

        public AngleTypes BeforeAngleTypes = AngleTypes.None;

        public AngleTypes AfterAngleTypes = AngleTypes.None;

        //문자열에 대한 회전처리...(10도 이하 문자열 설정 필요..)
        enum AngleChangeTypes
        {
            Angle,
            Reverse
        }
        /// <summary>
        /// Right and Left rotate by 90 degrees; Hori and Verti mirror about the rect center.
        /// </summary>
        public enum AngleTypes
        {
            None,
            Right,
            Left,
            Hori,
            Verti
        }
        /// <summary>
        /// 객체의 각도를 변경 적용
        /// </summary>
        public void SETAngle(AngleInfo m_Angle, AngleTypes AngleType)
        {
            // Items without ObjectData are ignored. For ellipse rulers only AfterAngleTypes is
            // recorded before leaving.
            if (ObjectData is null)
                return;

            AfterAngleTypes = AngleType;

            //타원 눈금자 경우 이벤트가 작동되지않음
            if (ObjectData.GetType() == typeof(DrawEllipseRuler) || ObjectData.GetType() == typeof(DrawEllipseHalfRuler))
            {
                return;
            }
            else if (ObjectData.GetType() == typeof(DrawRectRuler))
            {


                DrawRectRuler rectRuler = ObjectData as DrawRectRuler;


                BeforeDrawRectRulerStartPosition = rectRuler.RulerSetting.StartPosition;
                // A rect ruler moves its start side with the turn: Right sends Top to Right, Right
                // to Bottom, Bottom to Left and Left to Top, and Left does the opposite. Hori
                // swaps Left and Right, and Verti swaps Top and Bottom, leaving the other sides
                // alone.
                switch (AngleType)
                {
                    case AngleTypes.Right:

                        switch (rectRuler.RulerSetting.StartPosition)
                        {
                            case RullerPosition.Top:
                                rectRuler.RulerSetting.StartPosition = RullerPosition.Right;
                                break;
                            case RullerPosition.Bottom:
                                rectRuler.RulerSetting.StartPosition = RullerPosition.Left;
                                break;
                            case RullerPosition.Left:
                                rectRuler.RulerSetting.StartPosition = RullerPosition.Top;
                                break;
                            case RullerPosition.Right:
                                rectRuler.RulerSetting.StartPosition = RullerPosition.Bottom;
                                break;
                        }
                        break;
                    case AngleTypes.Left:

                        switch (rectRuler.RulerSetting.StartPosition)
                        {
                            case RullerPosition.Top:
                                rectRuler.RulerSetting.StartPosition = RullerPosition.Left;
                                break;
                            case RullerPosition.Bottom:
                                rectRuler.RulerSetting.StartPosition = RullerPosition.Right;
                                break;
                            case RullerPosition.Left:
                                rectRuler.RulerSetting.StartPosition = RullerPosition.Bottom;
                                break;
                            case RullerPosition.Right:
                                rectRuler.RulerSetting.StartPosition = RullerPosition.Top;
                                break;
                        }
                        break;
                    case AngleTypes.Hori:

                        switch (rectRuler.RulerSetting.StartPosition)
                        {
                            case RullerPosition.Left:
                                rectRuler.RulerSetting.StartPosition = RullerPosition.Right;
                                break;
                            case RullerPosition.Right:
                                rectRuler.RulerSetting.StartPosition = RullerPosition.Left;
                                break;
                        }
                        break;
                    case AngleTypes.Verti:

                        switch (rectRuler.RulerSetting.StartPosition)
                        {
                            case RullerPosition.Top:
                                rectRuler.RulerSetting.StartPosition = RullerPosition.Bottom;
                                break;
                            case RullerPosition.Bottom:
                                rectRuler.RulerSetting.StartPosition = RullerPosition.Top;
                                break;
                        }
                        break;
                }
                AfterDrawRectRulerStartPosition = rectRuler.RulerSetting.StartPosition;

            }

            //객체의 각도 변경 처리(기본 객체는 변경되었을때...)
            Angle = m_Angle;
            float AngleData = 0;
            AngleChangeTypes ChangeType = AngleChangeTypes.Angle;

            switch (AngleType)
            {
                case AngleTypes.Right:

                    // A result of 360 or more becomes 0, so 270 turned right gives 0. Turning left
                    // from 0 gives -90, which becomes 270.
                    Angle.Angle += 90;

                    if (Angle.Angle >= 360)
                        Angle.Angle = 0;

                    AngleData = 90;
                    ChangeType = AngleChangeTypes.Angle;
                    break;
                case AngleTypes.Left:
                    Angle.Angle -= 90;

                    if (Angle.Angle < 0)
                        Angle.Angle = 270;

                    AngleData = -90;
                    ChangeType = AngleChangeTypes.Angle;
                    break;
                case AngleTypes.Hori:
                    Angle.ScaleX = -Angle.ScaleX;
                    ChangeType = AngleChangeTypes.Reverse;
                    AngleData = 90;
                    break;
                case AngleTypes.Verti:
                    Angle.ScaleY = -Angle.ScaleY;
                    ChangeType = AngleChangeTypes.Reverse;
                    AngleData = -90;
                    break;
            }

            BeforeAngle = sydetro.iasm.Convert.CopyHwCommStruct(Angle);

            Rect MouseStartRealRect = new Rect(ShapeExRenderSize.TopLeft, ShapeExRenderSize.BottomRight);


            // The rotation and mirror center is the middle of the current rect; a rect
            // (100,50,40,20) gives (120,60).
            Point ObjectCenter = new Point(MouseStartRealRect.X + MouseStartRealRect.Width / 2, MouseStartRealRect.Y + MouseStartRealRect.Height / 2);

            HwCommList<Point> TransPt = new HwCommList<Point>();
            switch (ChangeType)
            {
                case AngleChangeTypes.Angle:
                    // WPF rotates clockwise on screen for positive angles. A turn of 90 about
                    // (120,60) moves the point (100,50) to (130,40).
                    RotateTransform tmp = new RotateTransform(AngleData, ObjectCenter.X, ObjectCenter.Y);


                    foreach (Point Tpmpt in Points)
                        TransPt.Add(tmp.Transform(Tpmpt));

                    //pie경우 각도를 같이 회전시켜줌
                    if (ObjectData.GetType() == typeof(DrawArc))
                    {
                        DrawArc Arc = ObjectData as DrawArc;

                        Arc.StartAngle = Arc.StartAngle - AngleData;

                        if (Arc.StartAngle < 0)
                            Arc.StartAngle = Math.Abs(360 - Math.Abs(Arc.StartAngle));
                        else if (Arc.StartAngle >= 360)
                            Arc.StartAngle = Math.Abs(360 - Math.Abs(Arc.StartAngle));

                        if (Arc.EndAngle == 360)
                            Arc.EndAngle = 0;

                        Arc.EndAngle = Arc.EndAngle - AngleData;

                        if (Arc.EndAngle < 0)
                            Arc.EndAngle = Math.Abs(360 - Math.Abs(Arc.EndAngle));
                        else if (Arc.EndAngle >= 360)
                            Arc.EndAngle = Math.Abs(360 - Math.Abs(Arc.EndAngle));
                    }
                    else if (ObjectData.GetType() == typeof(DrawChord))
                    {
                        DrawChord Chord = ObjectData as DrawChord;
                        Chord.StartAngle = Chord.StartAngle - AngleData;

                        if (Chord.StartAngle < 0)
                            Chord.StartAngle = Math.Abs(360 - Math.Abs(Chord.StartAngle));
                        else if (Chord.StartAngle >= 360)
                            Chord.StartAngle = Math.Abs(360 - Math.Abs(Chord.StartAngle));

                        if (Chord.EndAngle == 360)
                            Chord.EndAngle = 0;


                        Chord.EndAngle = Chord.EndAngle - AngleData;

                        if (Chord.EndAngle < 0)
                            Chord.EndAngle = Math.Abs(360 - Math.Abs(Chord.EndAngle));
                        else if (Chord.EndAngle >= 360)
                            Chord.EndAngle = Math.Abs(360 - Math.Abs(Chord.EndAngle));
                    }
                    else if (ObjectData.GetType() == typeof(DrawFan))
                    {
                        DrawFan Fan = ObjectData as DrawFan;
                        Fan.StartAngle = Fan.StartAngle - AngleData;

                        if (Fan.StartAngle < 0)
                            Fan.StartAngle = Math.Abs(360 - Math.Abs(Fan.StartAngle));
                        else if (Fan.StartAngle >= 360)
                            Fan.StartAngle = Math.Abs(360 - Math.Abs(Fan.StartAngle));

                        if (Fan.EndAngle == 360)
                            Fan.EndAngle = 0;


                        Fan.EndAngle = Fan.EndAngle - AngleData;

                        if (Fan.EndAngle < 0)
                            Fan.EndAngle = Math.Abs(360 - Math.Abs(Fan.EndAngle));
                        else if (Fan.EndAngle >= 360)
                            Fan.EndAngle = Math.Abs(360 - Math.Abs(Fan.EndAngle));
                    }
                    break;
                case AngleChangeTypes.Reverse:
                    // Each coordinate is mirrored about the center: with a center x of 120, x 100
                    // becomes 140 and 140 becomes 100, while points on the center stay put.
                    for (int tmp2 = 0; tmp2 < Points.Count; tmp2++)
                    {
                        Point StPoint = Points[tmp2];

                        switch (AngleType)
                        {
                            case AngleTypes.Hori:
                                if (StPoint.X > ObjectCenter.X)
                                {
                                    StPoint.X = ObjectCenter.X - Math.Abs(Points[tmp2].X - ObjectCenter.X);
                                }
                                else if (Points[tmp2].X < ObjectCenter.X)
                                {
                                    StPoint.X = ObjectCenter.X + Math.Abs(Points[tmp2].X - ObjectCenter.X);
                                }
                                break;
                            case AngleTypes.Verti:
                                if (StPoint.Y > ObjectCenter.Y)
                                {
                                    StPoint.Y = ObjectCenter.Y - Math.Abs(Points[tmp2].Y - ObjectCenter.Y);
                                }
                                else if (Points[tmp2].Y < ObjectCenter.Y)
                                {
                                    StPoint.Y = ObjectCenter.Y + Math.Abs(Points[tmp2].Y - ObjectCenter.Y);
                                }
                                break;
                        }
                        TransPt.Add(StPoint);
                    }


                    //만약 arc , chord, fan 일경우 각도를 좌우 반전 시켜줌
                    if (ObjectData.GetType() == typeof(DrawArc))
                    {
                        DrawArc Arc = ObjectData as DrawArc;
                        float startangle = Arc.StartAngle;
                        float endangle = Arc.EndAngle;
                        Arc.EndAngle = PanArcChrodCalculAngle(AngleType, startangle);
                        Arc.StartAngle = PanArcChrodCalculAngle(AngleType, endangle);

                    }
                    else if (ObjectData.GetType() == typeof(DrawChord))
                    {
                        DrawChord Chord = ObjectData as DrawChord;


                        float startangle = Chord.StartAngle;
                        float endangle = Chord.EndAngle;


                        Chord.EndAngle = PanArcChrodCalculAngle(AngleType, startangle);
                        Chord.StartAngle = PanArcChrodCalculAngle(AngleType, endangle);
                    }
                    else if (ObjectData.GetType() == typeof(DrawFan))
                    {
                        DrawFan Fan = ObjectData as DrawFan;

                        float startangle = Fan.StartAngle;
                        float endangle = Fan.EndAngle;
                        Fan.EndAngle = PanArcChrodCalculAngle(AngleType, startangle);
                        Fan.StartAngle = PanArcChrodCalculAngle(AngleType, endangle);

                    }
                    break;
            }

            // The block flag keeps the layout pass that follows from replacing the transformed
            // points with values derived from the old Canvas rect.
            isLinesPointChangeBlock = true;
            TransMoveSize(TransPt, isParentGroup, GroupTypes.Item);


            this.InvalidateVisual();
            FireEventAngleChanged(Angle);
        }

        /// <summary>
        /// Hori maps an angle to 180 minus it in the first two quadrants and to 540 minus it in the
        /// last two, so 30 gives 150 and 200 gives 340. Verti maps every quadrant to 360 minus it,
        /// so 0 gives 360. Values outside 0 to 360 give 0.
        /// </summary>
        private float PanArcChrodCalculAngle(AngleTypes AngleType,float ValueAngle)
        {
            float StartAngle = 0;

            int Position = 0;
            if (ValueAngle >= 0 && ValueAngle < 90)//1
                Position = 1;
            else if (ValueAngle >= 90 && ValueAngle < 180)
                Position = 2;
            else if (ValueAngle >= 180 && ValueAngle < 270)
                Position = 3;
            else if (ValueAngle >= 270 && ValueAngle <= 360)
                Position = 4;

            switch (AngleType)
            {
                case AngleTypes.Hori:
                    switch (Position)
                    {
                        case 1:
                            StartAngle = 90 + (90 - ValueAngle);
                            break;
                        case 2:
                            StartAngle = 90 - (ValueAngle - 90);
                            break;
                        case 3:
                            StartAngle = 270 + (270 - ValueAngle);
                            break;
                        case 4:
                            StartAngle = 270 - (ValueAngle - 270);
                            break;
                    }
                    break;
                case AngleTypes.Verti:
                    switch (Position)
                    {
                        case 1:
                            StartAngle = 360 - (ValueAngle);
                            break;
                        case 2:
                            StartAngle = 180 + (180 - ValueAngle);
                            break;
                        case 3:
                            StartAngle = 180 - (ValueAngle - 180);
                            break;
                        case 4:
                            StartAngle = 0 + (360 - ValueAngle);
                            break;
                    }
                    break;
            }
            return StartAngle;
        }

        public Action<List<ShapeEx>> EventMoveChanged = null;

        public void FireEventMoveChanged()
        {
            if(!(EventMoveChanged is null))
                EventMoveChanged(new List<ShapeEx>() { this });
        }

        public Action<AngleInfo> EventAngleChanged = null;

        public void FireEventAngleChanged(AngleInfo Data)
        {

            // Stores the value as the current angle before notifying, so listeners and later
            // renders see the same object.
            Angle = Data;
            if (!(EventAngleChanged is null))
                EventAngleChanged(Data);

        }

        public void FireEventAngleChanged(float Data)
        {
            // Changes only the rotation value of the existing angle object, which must already be
            // set.
            Angle.Angle = Data;
            if (!(EventAngleChanged is null))
                EventAngleChanged(Angle);

        }

       

        public Action<double,double> EventArcAnglChange=null;
        private void FireEventArcAnglChange(double StartAngle, double EndAngles)
        {
            if (!(EventArcAnglChange is null))
                EventArcAnglChange(StartAngle,EndAngles);
        }

        public Action<double> EventRoundRadiusChange = null;

        private void FireEventRoundRadiusChange(double Radius)
        {
            if (!(EventRoundRadiusChange is null))
                EventRoundRadiusChange(Radius);
        }
        #endregion
        /// <summary>
        /// 각도값 저장시켜주는곳
        /// </summary>
        public RullerPosition BeforeDrawRectRulerStartPosition;
        public RullerPosition AfterDrawRectRulerStartPosition;


        #region 객체 마우스 체크들

        private Point ShapeExMousePoint;

        /// <summary>
        /// Drag start point, converted to Frmmain.DrawPannel coordinates for the move preview.
        /// </summary>
        public Point SizeChangeStartPT;

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            // In Scenario mode nothing happens; in Run and Simulation modes only the hand cursor
            // is shown.
            ShapeExMousePoint = e.GetPosition(this);

            if (Frmmain is null)
                return;


            if (Frmmain.SimulationMode == SimulationModes.Scenario)
                return;


            if (Frmmain.SimulationMode == SimulationModes.Run || Frmmain.SimulationMode == SimulationModes.Simulation)
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                // While a button is held the cursor is left alone, so a drag keeps its cursor.
                if (e.LeftButton == MouseButtonState.Pressed || e.RightButton == MouseButtonState.Pressed)
                    return;


                //현재 선택된 값이 조인트가 아닐경우 라인의 테두리를 택하지 않음....
                if (isFixed == false)
                {
                    if (IsSelected == false)
                    {
                        if (isMouseOverCheck(e.GetPosition(this)))
                            this.Cursor = Cursors.SizeAll;
                        else
                            this.Cursor = Cursors.Arrow;
                    }
                    else
                    {
                        if (isMouseOverCheck(ShapeExMousePoint))
                            this.Cursor = Cursors.SizeAll;
                        else
                            this.Cursor = Cursors.Arrow;
                    }

                }
                else
                {
                    this.Cursor = PROJECTDEFINE.LockCusor;
                }

                // The address check runs after the lock and move cursors are chosen, so the hand
                // cursor wins over the address marker.
                if (isAddressMouseOver(e.GetPosition(Frmmain.IDAddress)))
                {
                    this.Cursor = Cursors.Hand;
                    isAddressRectMouseover = true;
                }
                else
                {
                    isAddressRectMouseover = false;
                }






                base.OnPreviewMouseMove(e);
            }
        }
        
        /// <summary>
        /// 클릭한 pt 위치가 해당 노드에 닿는지 체크 그룹은 다른 객체에
        /// 정의되여 사용
        /// </summary>
        private bool CoreisMouseOverCheck(Point pt)
        {
            // Fixed items never count as hit. A single item is hit on the outline band (outer rect
            // but not inner), on the whole rect when isFillNone is false, or on the drawn text. A
            // group is hit when any child is.
            if (!isFixed)
            {
                if (ItemType == GroupTypes.Item)
                {
                    if (!(m_OutLineinfo is null))
                    {
                        if (m_OutLineinfo.LineUse)
                        {
                            if (OutlineGeoRectout.FillContains(pt) && !OutlineGeoRectin.FillContains(pt))
                                return true;

                        }
                    }

                    if (isFillNone == false)
                    {
                        if (FillRect.FillContains(pt))
                            return true;
                    }


                    Brush TmpBrush = System.Windows.Media.Brushes.Transparent;
                    double TmpThickness = 0;

                    if (!(DrawingTextGroup is null))
                    {
                        if (DrawingTextGroup.FillContains(pt) || DrawingTextGroup.StrokeContains(new Pen(TmpBrush, TmpThickness), pt))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    if (GroupMouseOverCheck(pt))
                        return true;
                }
            }
                return false;
        }

        private bool GroupMouseOverCheck(Point pt)
        {
            bool isTrue = false;
            
            // Every child must be a ShapeEx, because the as-cast result is used without a null
            // check. The first child that reports a hit ends the search.
            for (int i = 0; i < this.Children.Count; i++)
            {
                ShapeEx ExItem = this.Children[i] as ShapeEx;

                if (ExItem.isMouseOverCheck(pt))
                {
                    isTrue = true;
                   break;
                }
            }

            return isTrue;
        }

        public virtual bool isMouseOverCheck(Point pt)
        {
            return CoreisMouseOverCheck(pt);
        }

        /// <summary>
        /// Reports a hit only while project-wide address display is on; the point must be in
        /// IDAddress coordinates.
        /// </summary>
        public bool isAddressMouseOver(Point pt)
        {
            bool result = false;
            if(PROJECTDEFINE.ALLisObjectAddress)
            {
                if (AddrRect.FillContains(pt))
                    result = true;
            }
            return result;
        }
        #endregion

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {

            // In Scenario mode nothing happens, and in Run and Simulation modes only the cursor
            // changes. A fixed item skips all selection and drag handling and only passes the
            // event to the base handler.
            if (Frmmain is null)
                return;


            if (Frmmain.SimulationMode == SimulationModes.Scenario)
                return;


            if (Frmmain.SimulationMode == SimulationModes.Run || Frmmain.SimulationMode == SimulationModes.Simulation)
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                if (!isFixed)
                {

                    // A double-click only sets the flag and leaves without the base handler, so it
                    // never starts a drag.
                    if (!(e.ClickCount < 2))
                    {
                        isMouseDoubleClick = true;
                        return;
                    }
                    else
                    {
                        isMouseDoubleClick = false;
                    }

                    if (e.LeftButton == MouseButtonState.Pressed)
                    {
                        // The address layer is refreshed before the test so the click is checked
                        // against the marker's current area.
                        if (PROJECTDEFINE.ALLisObjectAddress)
                        {
                            AddressIDRefresh();
                            if (AddrRect.FillContains(e.GetPosition(Frmmain.IDAddress)))
                                isAddressHide = !isAddressHide;
                        }
                    }


                    if (e.LeftButton == MouseButtonState.Pressed)
                    {

                        if (Keyboard.IsKeyDown(System.Windows.Input.Key.LeftShift) || Keyboard.IsKeyDown(System.Windows.Input.Key.RightShift))
                        {
                            //중복선택 처리 체크
                        }
                        else
                        {
                            // With nothing selected, the handler leaves without starting a drag
                            // and without the base handler.
                            if (Frmmain.SelectedItem.Count == 0)
                                return;

                            SizeChangeStartPT = TranslatePoint(e.GetPosition(this), Frmmain.DrawPannel);

                            for (int tmp = 0; tmp < Frmmain.SelectedItem.Count; tmp++)
                                Frmmain.SelectedItem[tmp].MoveInitRect();

                            MoveInitRect();


                            Rect OuterGroupSize = Frmmain.GetBoundingRectangle(Frmmain.SelectedItem, true);

                            // A zero-width or zero-height selection, such as a straight horizontal
                            // line, gets a size of 5 so the preview stays visible.
                            if (OuterGroupSize.Width == 0)
                                OuterGroupSize.Width = 5;

                            if (OuterGroupSize.Height == 0)
                                OuterGroupSize.Height = 5;

                            if (e.LeftButton == MouseButtonState.Pressed)
                            {

                                SetTag("previewfirstsize", OuterGroupSize);


                                Frmmain.CreatePreviewObject(OuterGroupSize);


                                Frmmain.ObjectMoveSetting(true);
                                DataObject data = new DataObject("OBJECTADD", Frmmain.SelectedItem);
                                data.SetData("item", this);

                                // DoDragDrop blocks until the drop ends. Only a None result is
                                // cleaned up here, by turning off move mode and removing the
                                // preview.
                                DragDropEffects finalDropEffect = DragDrop.DoDragDrop(this, data, DragDropEffects.Copy | DragDropEffects.Move);


                                if (finalDropEffect == DragDropEffects.None)
                                {
                                    Frmmain.ObjectMoveSetting(false);
                                    Frmmain.RemovePreviewObject();
                                }

                            }

                        }
                    }

                }

                base.OnPreviewMouseDown(e);
            }
        }
        public Rect GetBoundingBox(FrameworkElement f)
        {
            // Returns the element's bounds in its parent after its RenderTransform, applied about
            // RenderTransformOrigin scaled by DesiredSize. A 100x40 element at the origin, with
            // origin (0.5,0.5) and a 90-degree rotation, gives (30,-30,40,100).
            Point pt = new Point((double)f.GetValue(Canvas.LeftProperty) , (double)f.GetValue(Canvas.TopProperty));
            Rect r = new Rect(pt, f.DesiredSize);

            // Moves the render origin (location plus origin offset) to 0, applies RenderTransform,
            // and translates again by the same offset in the opposite direction.
            TranslateTransform t = new TranslateTransform(-(pt.X + f.RenderTransformOrigin.X * f.DesiredSize.Width), -(pt.Y + f.RenderTransformOrigin.Y * f.DesiredSize.Height));
            // Rect.Transform changes r in place. The first translation puts the transform's pivot
            // at 0, and the last one moves it back.
            r.Transform(t.Value); 

            Matrix m = f.RenderTransform.Value; r.Transform(m);

            r.Transform(new TranslateTransform(-t.X, -t.Y).Value);

            return r;
        }



        /// <summary>
        /// Owns the target's RenderTransform and runs path and rotation storyboards on it; chained
        /// segments advance from Completed handlers using the index fields.
        /// </summary>
        public class AnmationClass
        {
            private FrameworkElement TagetData;

            private Storyboard AnimationRotation = new Storyboard();
            private Storyboard AnimationPath = new Storyboard();

            private RotateTransform Rotat = new RotateTransform(0);

            private TranslateTransform Trans = new TranslateTransform();
            private TransformGroup Tg = new TransformGroup();

            public int PathSecondTime = 0;
            public Size PathObjectSize;

            public int AngleSecondTime = 0;

            private int AnimationPathIndex = 0;
            private AnimationMode PathAnimation = AnimationMode.Single;

            private AnimationMode RotatationAnimation = AnimationMode.Single;

            private List<HwCommList<Point>> RealPointToTalData = new List<HwCommList<Point>>();
            public bool PathisRepeatPathAni = false;
            
            private List<double> RealAngleToTalData = new List<double>();
            public bool isRepeatAngleAni = false;
            public List<bool> isAngleReverse = new List<bool>();
            private int AnimationAngleIndex = 0;

            /// <summary>
            /// The target's existing RenderTransform is replaced. The rotation must stay first in
            /// the group because the rotation storyboard addresses Children[0].
            /// </summary>
            public AnmationClass(FrameworkElement m_TagetData)
            {
                
                TagetData = m_TagetData;
                Rotat.CenterX = 0.5;
                Rotat.CenterY = 0.5;

                Tg.Children.Add(Rotat);
                Tg.Children.Add(Trans);

                TagetData.RenderTransform = Tg;
                TagetData.RenderTransformOrigin = new Point(0.5, 0.5);

            }

            #region PathAnimation관련

            /// <summary>
            /// Path 의 애니메이션 속성에 대한 변수
            /// </summary>
            public enum AnimationMode
            {

                /// <summary>
                /// Cycle and ScanModeClockwiseMovingTop share Single's value, so the switches below
                /// treat them exactly like Single.
                /// </summary>
                Single,
                Multi,
                Cycle = Single,
                ScanModeClockwiseMovingTop = Single
                   
            }

            /// <summary>
            /// 애니메이션 Path 포인트 들의 데이터
            /// </summary>
            public void AnimationPathStart(List<HwCommList<Point>> m_RealPointToTalData, AnimationMode m_PathAnimation)
            {
                // Starts from the current segment index, which is 0 after a full stop; the list
                // needs at least one segment.
                RealPointToTalData = m_RealPointToTalData;
                PathAnimation = m_PathAnimation;
                CoreAnimationPathStart(RealPointToTalData[AnimationPathIndex],PathSecondTime, PathObjectSize);
            }
            /// <summary>
            /// 애니메이션 동작 (Basic데이터일경우)
            /// 애니메이션 패스시 가운데 위치가 들어가도록 처리
            /// </summary>
            private void CoreAnimationPathStart(HwCommList<Point> pts,int SecondTime, Size ObjectSize)
            {
 

                

                // Each start gets a new name scope, because registering a name that already exists
                // in a scope throws.
                NameScope.SetNameScope(TagetData, new NameScope());
                TagetData.RegisterName("AnimatedTranslateTransform", Trans);
                TagetData.RegisterName("AnimatedRotateTransform", Rotat);

                HwCommList<Point> TransPt = new HwCommList<Point>();

             
                // Every point is shifted by half the object size: a point (100,60) with a 40x20
                // object becomes (80,50).
                foreach (Point tmp in pts)
                    TransPt.Add(new Point(tmp.X - ObjectSize.Width / 2, tmp.Y - ObjectSize.Height / 2));
                

                PathGeometry animationPath = sydetro.ixsaFen.Geometry.DrawPolyLine(TransPt);
                animationPath.Freeze();

                // Separate X and Y animations share the same frozen geometry and duration, so both
                // axes follow the path in step.
                DoubleAnimationUsingPath AinimationFunction1 = new DoubleAnimationUsingPath();
                AinimationFunction1.Source = PathAnimationSource.X;
                Storyboard.SetTargetName(AinimationFunction1, "AnimatedTranslateTransform");
                Storyboard.SetTargetProperty(AinimationFunction1, new PropertyPath(TranslateTransform.XProperty));
                AinimationFunction1.PathGeometry = animationPath;
                AinimationFunction1.Duration = TimeSpan.FromSeconds(SecondTime);



                DoubleAnimationUsingPath AinimationFunction2 = new DoubleAnimationUsingPath();
                AinimationFunction2.Source = PathAnimationSource.Y;
                Storyboard.SetTargetName(AinimationFunction2, "AnimatedTranslateTransform");
                Storyboard.SetTargetProperty(AinimationFunction2, new PropertyPath(TranslateTransform.YProperty));
                AinimationFunction2.PathGeometry = animationPath;
                AinimationFunction2.Duration = TimeSpan.FromSeconds(SecondTime);

                if( AnimationPath.Children.Count!=0)
                    AnimationPath.Children.Clear();

                AnimationPath.Children.Add(AinimationFunction1);
                AnimationPath.Children.Add(AinimationFunction2);
                // Single repeats forever only when asked and stops holding its end value when
                // done. Multi chains segments through Completed, and AnimationPathStop removes the
                // handler before every restart so it is attached only once.
                switch (PathAnimation)
                {
                    case AnimationMode.Single:
                        if(PathisRepeatPathAni)
                            AnimationPath.RepeatBehavior = RepeatBehavior.Forever;

                        AnimationPath.FillBehavior = FillBehavior.Stop;
                        break;
                    case AnimationMode.Multi:
                        AnimationPath.Completed += AnimationPath_Completed;
                        break;
                }
                

                // Begin with isControllable true is what lets AnimationPathStop stop the
                // storyboard later through the target.
                AnimationPath.Begin(TagetData, true);
            }

            /// <summary>
            /// The index advances once per finished segment. With three segments it goes 0, 1, 2,
            /// and then wraps to 0 when repeating or else stops and resets.
            /// </summary>
            private void AnimationPath_Completed(object sender, EventArgs e)
            {

                AnimationPathIndex++;
                if (!(AnimationPathIndex < RealPointToTalData.Count))
                {
                    if (PathisRepeatPathAni)
                    {
                        AnimationPathIndex = 0;
                    }
                    else
                    {
                        AnimationPathStop(true);
                        return;
                    }
                }
                AnimationPathStop(false);
                CoreAnimationPathStart(RealPointToTalData[AnimationPathIndex], PathSecondTime, PathObjectSize);
            }

          

            ///// <summary>
            ///// 애니메이션 패스 정지 기능
            ///// </summary>
            public void AnimationPathStop(bool isStop = false)
            {
                // Passing true resets the index for a fresh start; chaining passes false so the
                // next segment is kept.
                if (isStop)
                    AnimationPathIndex = 0;

                AnimationPath.Completed -= AnimationPath_Completed;
                AnimationPath.Stop(TagetData);
            }
            #endregion

            #region 회전 애니메이션 관련
            /// <summary>
            /// 회적 애니메이션 시작 매소드
            /// </summary>
            public void AnimationAngleStart(List<double> m_RealAngleToTalData, List<bool> m_isAngleReverse, AnimationMode m_RotatationAnimation)
            {
                // The reverse flags run in parallel with the angles and need at least as many
                // entries.
                isAngleReverse = m_isAngleReverse;
                RealAngleToTalData = m_RealAngleToTalData;
                RotatationAnimation = m_RotatationAnimation;
                CoreAnimationRotationStart(RealAngleToTalData[AnimationAngleIndex], isAngleReverse[AnimationAngleIndex]);
            }


            /// <summary>
            /// 회전 애니메이션
            /// AngleData = 회적 각도
            /// </summary>
            public void CoreAnimationRotationStart(double AngleData, bool isAngleReverse)
            {

                AnimationRotation.Duration = new Duration(TimeSpan.FromSeconds(AngleSecondTime));


                // Each segment animates from 0 to the target angle, or to its negative when
                // reversed, and FillBehavior Stop returns it to 0 afterwards, so segments do not
                // add up. 90 reversed runs 0 to -90.
                DoubleAnimation animation1 = new DoubleAnimation();
                animation1.From = 0;

                if (isAngleReverse)
                    animation1.To = -AngleData;
                else
                    animation1.To = AngleData;



                animation1.Duration = AnimationRotation.Duration;
                animation1.FillBehavior = FillBehavior.Stop;

                Storyboard.SetTarget(animation1, TagetData);
                // The property path reaches the RotateTransform through Children[0] of the
                // TransformGroup set in the constructor.
                Storyboard.SetTargetProperty(animation1, new PropertyPath("(UIElement.RenderTransform).(TransformGroup.Children)[0].(RotateTransform.Angle)"));

 
                if(AnimationRotation.Children.Count!=0)
                    AnimationRotation.Children.Clear();

                switch (RotatationAnimation)
                {
                    case AnimationMode.Single:
                        {
                            if (isRepeatAngleAni)
                                AnimationRotation.RepeatBehavior = RepeatBehavior.Forever;
                        }
                        break;
                    case AnimationMode.Multi:
                        AnimationRotation.Completed += AnimationRotation_Completed;
                        break;
                }


                AnimationRotation.Children.Add(animation1);
                // Started as controllable so AnimationRotationStop can stop it through the target.
                AnimationRotation.Begin(TagetData, true);

            }

            /// <summary>
            /// Uses the same advance, wrap or stop rule as the path segments, over the angle list.
            /// </summary>
            private void AnimationRotation_Completed(object sender, EventArgs e)
            {

                AnimationAngleIndex++;
                if (!(AnimationAngleIndex < RealAngleToTalData.Count))
                {
                   if(isRepeatAngleAni)
                    {
                        AnimationAngleIndex = 0;
                    }
                    else
                    {
                        AnimationRotationStop(true);
                        return;
                    }
                }
                AnimationRotationStop(false);
                
                CoreAnimationRotationStart(RealAngleToTalData[AnimationAngleIndex], isAngleReverse[AnimationAngleIndex]);
            }

            ///// <summary>
            ///// 회전 애니메이션 정지 기능
            ///// </summary>
            public void AnimationRotationStop(bool isStop = false)
            {

                // Passing true resets the index for a fresh start; chaining passes false so the
                // next segment is kept.
                if (isStop)
                    AnimationAngleIndex = 0;

                AnimationRotation.Completed -= AnimationRotation_Completed;
                AnimationRotation.Stop(TagetData);
            }

            #endregion
        }
    }
}
