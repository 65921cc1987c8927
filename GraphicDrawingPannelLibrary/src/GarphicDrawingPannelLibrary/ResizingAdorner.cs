/*
 * Frames a selection of ShapeEx items on the MainDraw surface and lets the user resize them with
 * eight drag handles, or resize and move them from the keyboard; line-like shapes get point
 * markers instead of handles. The constructor picks an edit mode from the selection, builds the
 * handles and extra child visuals, and subscribes to the owner's PreviewKeyDown. During a drag,
 * each handle's DragDelta handler sends the change through CoreLeft, CoreRight, CoreTop or
 * CoreBottom. Those methods rewrite the shared RealRectData by reference and return a CoreSizeInfo
 * of old and new extents, which CoreSizeCalcul uses to scale every item proportionally: live when
 * ImagePreview is on, and once at DragCompleted otherwise. CoreChangeSize commits the result to
 * MainDraw, re-reads the bounding rectangle and resets FirstRealRectData as the baseline for the
 * next edit. Dispose removes the key subscription and, in Normal and RoundRect modes, the thumb
 * events.
 */
using GraphicDrawingPannelLibrary;
using sydetro;
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Documents;
using LibrarySolution;
using System.Windows.Threading;
using System.Windows.Media.Effects;

namespace GarphicDrawingPannelLibrary
{
    /// <summary>
    /// Holds its own child visuals in visualChildren rather than in a panel. The thumbs, outline
    /// and radius handles are therefore placed only by ArrangeThumb, and they are rendered only
    /// because VisualChildrenCount and GetVisualChild expose that collection.
    /// </summary>
    public class ResizingAdorner : Adorner
    {
        /// <summary>
        /// The selected shapes that every resize is applied to. When there is a single selection
        /// the constructor reads items[0] to choose the edit mode, and CoreSizeCalcul scales each
        /// entry.
        /// </summary>
        public List<ShapeEx> items;  //멀티선택 Object 들
        /// <summary>
        /// The owning drawing surface. It supplies the zoom level, options such as ImagePreview and
        /// isGridLineAlign, the GirdLineCalCul grid lookup, the screen bounds, the key events, the
        /// move helpers and the commit of size changes.
        /// </summary>
        public MainDraw Frmmain;
        /// <summary>
        /// Built only in Pointer mode: one EllipseGeometry per point of items[0], centred on that
        /// point. OnRender sets each radius from the zoom, and the Shift and Alt key paths rebuild
        /// the group after a step.
        /// </summary>
        public GeometryGroup PointList;   //다각형, 다중선의 점 표시
        public EllipseGeometry SelectedEp;
        /// <summary>
        /// Extra child visual added only in RoundRect mode. It is added after the thumbs, so it is
        /// drawn above them, and ArrangeThumb stretches it over the whole adorner.
        /// </summary>
        public RoundRectShape RoundRectRadius;
        /// <summary>
        /// Arc-mode child visuals, together with ArcRadiusEnd. They are added for Arc, Chord and
        /// Fan shapes and are arranged over the whole adorner in the same way as RoundRectRadius.
        /// </summary>
        public RoundRectShape ArcRadiusStart;
        public RoundRectShape ArcRadiusEnd;
        /// <summary>
        /// Outline visual created once by initThumbs, with this adorner passed in. It is
        /// re-arranged and invalidated whenever the handles move.
        /// </summary>
        OutLineShape BorderOutLine;
        /// <summary>
        /// Current bounds of the selection. The Core methods take it by ref and rewrite its size
        /// and position on each drag or key step, and ArrangeThumb places every handle from it.
        /// </summary>
        public Rect RealRectData;		//m_RealRectData
        /// <summary>
        /// Bounds at the start of the current edit. When ImagePreview is off, DragCompleted scales
        /// the items once from this rectangle to RealRectData. CoreChangeSize resets it after each
        /// commit.
        /// </summary>
        public Rect FirstRealRectData;

		/// <summary>
		/// Serves three purposes: the edge length given to every thumb, the marker radius in
		/// Pointer mode before it is divided by the zoom, and the minimum width and height used by
		/// keyboard resizing.
		/// </summary>
		public double MinSize = 4;

		/// <summary>
		/// Chosen once in the constructor. OnRender, ArrangeOverride and Dispose switch on it to
		/// decide which visuals exist and how they are drawn.
		/// </summary>
		public enum EditModes
		{
			Normal = 0,   //그냥 
			Pointer,      //사각형, 다중선, 다각형상태
			RoundRect,    //둥근사각형 상태
			Arc           //호
		}

		#region Resizing 기능에 필요한 Thumb Control
		/// <summary>
		/// These exist only in modes that call initThumbs. In Pointer mode they stay null, so
		/// ArrangeThumb and ZoomSizeRefresh test each one before use.
		/// </summary>
		private TrackerThumb topLeft;
		private TrackerThumb topRight;
		private TrackerThumb bottomLeft;
		private TrackerThumb bottomRight;
		private TrackerThumb top;
		private TrackerThumb bottom;
		private TrackerThumb middleright;
		private TrackerThumb middleleft;
		#endregion

		public EditModes EditMode = EditModes.Normal;

		/// <summary>
		/// Children in drawing order: thumbs and BorderOutLine first, then any radius handles, with
		/// later entries painted on top. In Pointer mode the collection stays empty and the markers
		/// are drawn directly in OnRender.
		/// </summary>
		private VisualCollection visualChildren;
        /// <summary>
        /// Set by Dispose, so that a CoreChangeSize already queued on the dispatcher does not
        /// re-arrange the handles of an adorner that has been taken down.
        /// </summary>
        bool isDisPose = false;
        /// <summary>
        /// True from the first DragDelta of a drag until a completed drag commits its change.
        /// Exposed through isSizeChange.
        /// </summary>
        bool m_isSizeChange = false;

		//--------------------------------------------------------------------

		#region ResizingAdorner 

		//생성자
		public ResizingAdorner(UIElement adornedElement,
			Rect m_RealRectData, List<ShapeEx> m_items, MainDraw m_Frmmain)
			: base(adornedElement)
		{
			// The VisualCollection is parented to this adorner, so every visual added to it
			// becomes a child that WPF arranges and renders through the overrides at the end of
			// the class.
			visualChildren = new VisualCollection(this);

			items = m_items;
            Frmmain = m_Frmmain;
			RealRectData = m_RealRectData;
            // A separate baseline copy. RealRectData changes throughout the edit, while this one
            // stays fixed until CoreChangeSize.
            FirstRealRectData = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
            // With two or more shapes selected, only the plain eight-handle frame is offered,
            // whatever types the shapes have.
            if (items.Count >= 2)         //선택된 Shape 들이 2개이상      그룹화  유지만
            {
                EditMode = EditModes.Normal;
                initThumbs(); 
            }
			//선택된 Shape 들이 2개 이상이 아닐때   그룹화 상태에서
			else if (items[0].DrawLargeType == InsertLargeTypes.Shape)			//Shape         도형
			{
				//PolyLine			다각선 , MultiLine 다중선
				switch (items[0].DrawType)
				{
                    // Point-based draw types get markers instead of resize handles. No thumbs are
                    // created, so ArrangeOverride has nothing to place and Dispose has nothing to
                    // unhook in Pointer mode.
                    case InsertTypes.Line:
					case InsertTypes.MultiLine:
                    case InsertTypes.Polygon:
                    case InsertTypes.AnimationMove:
						// Initialize the point EditMode
						EditMode = EditModes.Pointer;
						PointList = new GeometryGroup();
						// 점 그리기
                        PointList.FillRule = FillRule.Nonzero;
                        // Points is cast to List<Point>. Each point becomes an ellipse with zero
                        // radius, and OnRender fills in the radius for the current zoom on every
                        // render.
                        foreach (System.Windows.Point pt in (List<System.Windows.Point>)items[0].Points)
                        {
                            var ellispeGeometry = new EllipseGeometry();
                            ellispeGeometry.Center = new Point(pt.X, pt.Y);
                            PointList.Children.Add(ellispeGeometry);
                        }
                        break;
					case InsertTypes.RoundRect:
						// Roundrect general mode
						EditMode = EditModes.RoundRect;
						RoundRectRadius = new RoundRectShape();

                        // The thumbs and outline are created before the radius handle is added, so
                        // the handle sits later in visualChildren and is drawn over the frame.
                        initThumbs();
                        visualChildren.Add(RoundRectRadius);
						break;
					case InsertTypes.Arc:						
					case InsertTypes.Chord:						
					case InsertTypes.Fan:
						// Arc mode
						EditMode = EditModes.Arc;
						ArcRadiusStart = new RoundRectShape();
						ArcRadiusEnd = new RoundRectShape();
						// As with RoundRect, initThumbs runs first, so both arc handles are drawn
						// above the eight thumbs and the outline.
						initThumbs();               
						visualChildren.Add(ArcRadiusStart);
						visualChildren.Add(ArcRadiusEnd);
						break;
					default:
						// General state
						EditMode = EditModes.Normal;
						// Any other shape type uses the eight-handle frame with no extra handles.
						initThumbs();
						break;
				}
			}
			else
			{
				EditMode = EditModes.Normal;
				initThumbs();
			}
            // Links this adorner to the owner's key events until Dispose removes the link.
            // Frmmain_PreviewKeyDown ignores every key unless the owner is in
            // SimulationModes.SimulationMode.
            Frmmain.PreviewKeyDown += Frmmain_PreviewKeyDown;
        }

        /// <summary>
        /// Creates the eight handles and, once only, the outline. It then wires every handle:
        /// DragDelta goes to the handler for its own edge or corner, and DragStarted goes to one
        /// shared handler. DragCompleted is wired inside CreateAdornerCorner instead.
        /// </summary>
        private void initThumbs()
        {
            // CreateAdornerCorner builds a thumb only when its field is still null. The cursor
            // given here is the resize arrow shown over that handle: vertical for top and bottom,
            // horizontal for the middle sides, diagonal for the corners.
            CreateAdornerCorner(ref top, Cursors.SizeNS);
            CreateAdornerCorner(ref topLeft, Cursors.SizeNWSE);
            CreateAdornerCorner(ref topRight, Cursors.SizeNESW);
            CreateAdornerCorner(ref bottom, Cursors.SizeNS);
            CreateAdornerCorner(ref bottomLeft, Cursors.SizeNESW);
            CreateAdornerCorner(ref bottomRight, Cursors.SizeNWSE);
            CreateAdornerCorner(ref middleright, Cursors.SizeWE);
            CreateAdornerCorner(ref middleleft, Cursors.SizeWE);
            // The null test stops a second call from adding a second outline to visualChildren.
            if (BorderOutLine == null)
            {
                BorderOutLine = new OutLineShape(this);
                visualChildren.Add(BorderOutLine);
            }
            // Each handle maps to its own handler, and that handler alone decides which edges of
            // RealRectData move.
            bottomLeft.DragDelta += new DragDeltaEventHandler(HandleBottomLeft);
            bottomRight.DragDelta += new DragDeltaEventHandler(HandleBottomRight);
            topLeft.DragDelta += new DragDeltaEventHandler(HandleTopLeft);
            topRight.DragDelta += new DragDeltaEventHandler(HandleTopRight);
            bottom.DragDelta += new DragDeltaEventHandler(HandleBottom);
            middleright.DragDelta += new DragDeltaEventHandler(HandleRight);
            top.DragDelta += new DragDeltaEventHandler(HandleTop);
            middleleft.DragDelta += new DragDeltaEventHandler(HandleLeft);
            // All eight handles share one DragStarted handler. It only refreshes the items' before
            // points, and only when ImagePreview is on.
            bottomLeft.DragStarted += bottomLeft_DragStarted;
            bottomRight.DragStarted += bottomLeft_DragStarted;
            topLeft.DragStarted += bottomLeft_DragStarted;
            topRight.DragStarted += bottomLeft_DragStarted;
            bottom.DragStarted += bottomLeft_DragStarted;
            middleright.DragStarted += bottomLeft_DragStarted;
            top.DragStarted += bottomLeft_DragStarted;
            middleleft.DragStarted += bottomLeft_DragStarted;
        }

        /// <summary>
        /// Marks the adorner disposed and detaches it from the owner's key events. In Normal and
        /// RoundRect modes it also removes the DragDelta, DragCompleted and DragStarted handlers
        /// from all eight thumbs. Pointer mode created no thumbs, so that case removes nothing.
        /// </summary>
        public void Dispose()
        {
            // Set first, so that a deferred CoreChangeSize arriving after this point skips
            // ArrangeThumb.
            isDisPose = true;
            Frmmain.PreviewKeyDown -= Frmmain_PreviewKeyDown;
            switch (EditMode)
            {
                case EditModes.Normal:
                case EditModes.RoundRect:
                    bottomLeft.DragDelta -= HandleBottomLeft;
                    bottomRight.DragDelta -= HandleBottomRight;
                    topLeft.DragDelta -= HandleTopLeft;
                    topRight.DragDelta -= HandleTopRight;
                    bottom.DragDelta -= HandleBottom;
                    middleright.DragDelta -= HandleRight;
                    top.DragDelta -= HandleTop;
                    middleleft.DragDelta -= HandleLeft;

                    bottomLeft.DragCompleted -= cornerThumb_DragCompleted;
                    bottomRight.DragCompleted -= cornerThumb_DragCompleted;
                    topLeft.DragCompleted -= cornerThumb_DragCompleted;
                    topRight.DragCompleted -= cornerThumb_DragCompleted;
                    bottom.DragCompleted -= cornerThumb_DragCompleted;
                    middleright.DragCompleted -= cornerThumb_DragCompleted;
                    top.DragCompleted -= cornerThumb_DragCompleted;
                    middleleft.DragCompleted -= cornerThumb_DragCompleted;

                    bottomLeft.DragStarted -= bottomLeft_DragStarted;
                    bottomRight.DragStarted -= bottomLeft_DragStarted;
                    topLeft.DragStarted -= bottomLeft_DragStarted;
                    topRight.DragStarted -= bottomLeft_DragStarted;
                    bottom.DragStarted -= bottomLeft_DragStarted;
                    middleright.DragStarted -= bottomLeft_DragStarted;
                    top.DragStarted -= bottomLeft_DragStarted;
                    middleleft.DragStarted -= bottomLeft_DragStarted;
                    break;
                case EditModes.Pointer:
                    break;
            }
            // Always the last step: the owner's drag mode goes back to Normal whatever EditMode
            // was.
            Frmmain.MouseDragMode = MainDraw.MouseDragModes.Normal;
        }

        #endregion

        //--------------------------------------------------------------------

        #region 사이즈조절
        
        //그리기
        protected override void OnRender(DrawingContext drawingContext)
        {
            // The framed modes draw nothing themselves; they only ask the outline child to redraw.
            // Pointer mode paints its markers straight into this adorner's drawing context.
            switch (EditMode)
            {
                case EditModes.Normal:
                case EditModes.RoundRect:
                case EditModes.Arc:
                    if (BorderOutLine != null)
                        BorderOutLine.InvalidateVisual();
                    break;
                case EditModes.Pointer:
                    // Pen thickness and marker radius both shrink as the zoom grows. At
                    // CurrentZoom 2 the pen is 0.5 and the radius 4 / 2 = 2; at 0.5 they are 2 and
                    // 8.
                    var pen = new Pen(Brushes.Black, 1 / Frmmain.CurrentZoom);
                    // Freezing is guarded by CanFreeze, so a pen or brush that cannot be frozen is
                    // left as it is rather than throwing.
                    if (pen.CanFreeze) pen.Freeze();
                    var fill = Brushes.LawnGreen;
                    if(fill.CanFreeze) fill.Freeze();
                    foreach (var g in PointList.Children)
                    {
                        EllipseGeometry eg = g as EllipseGeometry;
                        // The radius is rewritten on every render, so a zoom change needs only
                        // InvalidateVisual, which is what ZoomSizeRefresh does.
                        eg.RadiusX = eg.RadiusY = MinSize / Frmmain.CurrentZoom;
                        drawingContext.DrawGeometry(fill, pen, eg);
                    }
                    break;
            }
            base.OnRender(drawingContext);
        }

        /// <summary>
        /// Corner drag that moves the right and bottom edges while the top-left corner stays put.
        /// Object kinds with fixed proportions apply their own width and height rules first.
        /// Otherwise Shift forces a square, Ctrl keeps the starting ratio, and with no modifier
        /// both edges follow the mouse. The width and height results are merged into one
        /// WidthHeight CoreSizeInfo, which is applied to the items at once only in ImagePreview
        /// mode.
        /// </summary>
        private void HandleBottomRight(object sender, DragDeltaEventArgs args)          //핸들 우측하단 코드
        {
            // Marks the drag as a size change even when the Core methods end up leaving the
            // rectangle unchanged.
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            // Replaces a NaN width or height of RealRectData with the adorned element's desired
            // size before any arithmetic uses it.
            this.EnforceSize(RealRectData); 
            CoreSizeInfo Height_Info = null;
            CoreSizeInfo Width_Info = null;
            // Set by any object-specific rule below, so that the generic modifier-key rules are
            // skipped.
            bool isPushValueHaveWH = false;

            // Object-specific proportions apply only to a single plain item. Groups,
            // multi-selections and items without ObjectData always use the modifier-key rules.
            if (items.Count == 1)
            {
                if (items[0].ItemType == GroupTypes.Item)   // GroupTypes = Item or Group    //Item 일시..
                {
                    GraphicsCommStruct item = items[0].ObjectData;
                    if (item != null)
                    {
                        // GetObjectObjectList gives the kind of drawing object. Kinds not tested
                        // here fall through to the modifier-key rules.
                        ObjectList objlist = item.GetObjectObjectList();
                        if (objlist == ObjectList.FAN_CYLINDER_LITE)
                        {
                            // The width follows the drag, then the height is pushed by the new
                            // width minus the current height, which makes the box square. For a
                            // 100 x 60 box dragged 20 to the right, the width becomes 120, the
                            // height change is 120 - 60 = 60, and the height becomes 120.
                            // RealRectData already holds the new width because CoreRight wrote it
                            // by ref.
                            Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SMALL_SIGNALBOX)
                        {
                            // The rectangle is copied before the width changes, so its
                            // height-to-width ratio survives. A 100 x 50 box widened to 120 gives
                            // 120 * 50 / 100 - 50 = 10, so the height becomes 60 and the 2:1 ratio
                            // holds.
                            Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                            // Both branches pass false here, so with grid alignment on, the new
                            // width is snapped before the height is derived from it; the height
                            // itself is never snapped.
                            if (Frmmain.CurrentOption.isGridLineAlign)
                            {
                                Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            }
                            else
                            {
                                Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);

                            }
                            var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                            Height_Info = this.CoreBottom(heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SIGNAL_PIE || objlist == ObjectList.PANEL_CIRCLE)
                        {
							// These starting values satisfy definite assignment. One of the two
							// branches below replaces them, because objlist is one of those two
							// kinds.
							PiePannelShape PanelShapeType = PiePannelShape.Rect;
							PiePannelShapeLoaction PanelLocationType = PiePannelShapeLoaction.Loaction_8;

							if (objlist == ObjectList.SIGNAL_PIE)
                            {
								// Reads the shape and start location that steer the rules below;
								// PANEL_CIRCLE reads the same pair from GraphicPanelCircle.
								GraphicPie Pie = item as GraphicPie;
								PanelShapeType = Pie.PieShape;
								PanelLocationType = Pie.PieStartLocation;
							}
							else if (objlist == ObjectList.PANEL_CIRCLE)
                            {
								GraphicPanelCircle Circle = item as GraphicPanelCircle;
								PanelShapeType = Circle.PannelShape;
								PanelLocationType = Circle.PannelStartLocation;
							}

							// Rect and OctaGon panels stay square, Oval keeps its starting ratio,
							// and Square depends on where the pie starts.
							switch (PanelShapeType)
                            {
                                case PiePannelShape.Rect:
                                case PiePannelShape.OctaGon:
                                    Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                case PiePannelShape.Oval:
                                    Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                    if (Frmmain.CurrentOption.isGridLineAlign)
                                    {
                                        Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    }
                                    else
                                    {
                                        Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);

                                    }
                                    var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                                    Height_Info = this.CoreBottom(heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                // For a Square panel, start locations 2, 4, 6 and 8 keep the
                                // starting ratio, and 3, 5, 7 and 9 force a square. Any other
                                // location sets nothing, so the modifier-key rules take over.
                                case PiePannelShape.Square:
                                    switch (PanelLocationType)
                                    {
                                        case PiePannelShapeLoaction.Loaction_2:
                                        case PiePannelShapeLoaction.Loaction_4:
                                        case PiePannelShapeLoaction.Loaction_6:
                                        case PiePannelShapeLoaction.Loaction_8:
                                            Rect Rectorigin2 = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                            if (Frmmain.CurrentOption.isGridLineAlign)
                                            {
                                                Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            }
                                            else
                                            {
                                                Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            }
                                            // Ratio example: an 80 x 40 box widened to 100 gives
                                            // 100 * 40 / 80 - 40 = 10, so the height grows to 50.
                                            var heightValue2 = RealRectData.Width * Rectorigin2.Height / Rectorigin2.Width - RealRectData.Height;
                                            Height_Info = this.CoreBottom(heightValue2, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                        case PiePannelShapeLoaction.Loaction_3:
                                        case PiePannelShapeLoaction.Loaction_5:
                                        case PiePannelShapeLoaction.Loaction_7:
                                        case PiePannelShapeLoaction.Loaction_9:
                                            Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                    }
                                    break;
                            }
						}
                    }
                }
            }

            //Shift 누르면 정사각형, Ctrl 누르면 비율 유지
            if (!isPushValueHaveWH)
            {
                // Shift is tested before Ctrl, so holding both gives the square rule.
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    // Here the height change is passed with NotGridLine false. On a grid, the
                    // height derived for the square is therefore snapped through CalCulSnapBottom
                    // as well.
                    Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                    Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, false);
                }
                else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                    // Ctrl changes the width without grid snapping (true), then derives the height
                    // from the ratio of the copy taken just before.
                    Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                    var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                    Height_Info = this.CoreBottom(heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                }
                else
                {
                    //size 감소와 증가
                    Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                    // Free resize: each edge follows its own axis of the drag, and each is snapped
                    // separately when grid alignment is on.
                    Height_Info = this.CoreBottom(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                }
            }

            // NaN marks an axis that produced no CoreSizeInfo. CoreSizeCalcul skips an axis whose
            // old and new values are both NaN, so a null result from one Core method still lets
            // the other axis apply.
            double width_old = double.NaN;
            double width_new = double.NaN;
            double width_Old_XPos = double.NaN;
            double width_New_XPos = double.NaN;

            double height_old = double.NaN;
            double height_new = double.NaN;
            double height_Old_Ypos = double.NaN;
            double height_New_Ypos = double.NaN;
            if (Width_Info != null)
            {
                width_old = Width_Info.width_old;
                width_new = Width_Info.width_new;
                width_Old_XPos = Width_Info.width_Old_XPos;
                width_New_XPos = Width_Info.width_New_XPos;
            }
            if (Height_Info != null)
            {
                height_old = Height_Info.height_old;
                height_new = Height_Info.height_new;
                height_Old_Ypos = Height_Info.height_Old_Ypos;
                height_New_Ypos = Height_Info.height_New_Ypos;
            }
            // With ImagePreview on, the items are scaled on every DragDelta step from the previous
            // rectangle to the new one. With it off, only the frame moves now, and
            // cornerThumb_DragCompleted scales the items once.
            if (Frmmain.CurrentOption.ImagePreview)
            {
                CoreSizeCalcul(new CoreSizeInfo
                {
                    Type = SizeType.WidthHeight,
                    width_old = width_old,
                    width_new = width_new,
                    width_Old_XPos = width_Old_XPos,
                    width_New_XPos = width_New_XPos,
                    height_old = height_old,
                    height_new = height_new,
                    height_Old_Ypos = height_Old_Ypos,
                    height_New_Ypos = height_New_Ypos,
                });
            }
        }

        /// <summary>
        /// Corner drag for the left and bottom edges, with the top-right corner fixed. Width
        /// changes go through CoreLeft, which moves X by the width change, and heights go through
        /// CoreBottom. The proportion rules match HandleBottomRight, except that the non-grid
        /// branches pass NotGridLine true to CoreLeft.
        /// </summary>
        private void HandleBottomLeft(object sender, DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            // A sender that is not a TrackerThumb ends the handler here; only the size-change flag
            // has been set by then.
            if (cornerThumb == null) return;
            this.EnforceSize(RealRectData);
            CoreSizeInfo Height_Info = null;
            CoreSizeInfo Width_Info = null;
            bool isPushValueHaveWH = false;

            if (items.Count == 1)
            {
                if (items[0].ItemType == GroupTypes.Item)
                {
                    GraphicsCommStruct item = items[0].ObjectData;
                    if (item != null)
                    {
                        ObjectList objlist = item.GetObjectObjectList();
                        if (objlist == ObjectList.FAN_CYLINDER_LITE)
                        {
                            // CoreLeft widens toward the left. Dragging 15 left on a 100 x 60 box
                            // at X 50 gives width 115 and X 35, and the height then becomes 115.
                            Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SMALL_SIGNALBOX)
                        {
                            // The ratio copy is taken before CoreLeft changes the width. The
                            // height then follows through CoreBottom with snapping off.
                            Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                            if (Frmmain.CurrentOption.isGridLineAlign)
                            {
                                Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            }
                            else
                            {
                                // With grid alignment off, the true flag affects only CoreLeft's
                                // grid block, which is skipped, so the drag is used unchanged.
                                Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                            }
                            var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                            Height_Info = this.CoreBottom(heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SIGNAL_PIE || objlist == ObjectList.PANEL_CIRCLE)
                        {
							PiePannelShape PanelShapeType = PiePannelShape.Rect;
							PiePannelShapeLoaction PanelLocationType = PiePannelShapeLoaction.Loaction_8;

							if (objlist == ObjectList.SIGNAL_PIE)
							{
								GraphicPie Pie = item as GraphicPie;
								PanelShapeType = Pie.PieShape;
								PanelLocationType = Pie.PieStartLocation;
							}
							else if (objlist == ObjectList.PANEL_CIRCLE)
							{
								GraphicPanelCircle Circle = item as GraphicPanelCircle;
								PanelShapeType = Circle.PannelShape;
								PanelLocationType = Circle.PannelStartLocation;
							}


							// The same shape and location table as the bottom-right corner, with
							// CoreLeft supplying the width.
							switch (PanelShapeType)
                            {
                                case PiePannelShape.Rect:
                                case PiePannelShape.OctaGon:
                                    Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                case PiePannelShape.Oval:
                                    Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                    if (Frmmain.CurrentOption.isGridLineAlign)
                                    {
                                        Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    }
                                    else
                                    {
                                        Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                    }
                                    var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                                    Height_Info = this.CoreBottom(heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                case PiePannelShape.Square:
                                    switch (PanelLocationType)
                                    {
                                        case PiePannelShapeLoaction.Loaction_2:
                                        case PiePannelShapeLoaction.Loaction_4:
                                        case PiePannelShapeLoaction.Loaction_6:
                                        case PiePannelShapeLoaction.Loaction_8:
                                            Rect Rectorigin2 = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                            if (Frmmain.CurrentOption.isGridLineAlign)
                                            {
                                                Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            }
                                            else
                                            {
                                                Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                            }
                                            // Ratio example: a 60 x 90 box widened to 80 gives 80
                                            // * 90 / 60 - 90 = 30, so the height becomes 120 and
                                            // the 2:3 ratio holds.
                                            var heightValue2 = RealRectData.Width * Rectorigin2.Height / Rectorigin2.Width - RealRectData.Height;
                                            Height_Info = this.CoreBottom(heightValue2, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                        case PiePannelShapeLoaction.Loaction_3:
                                        case PiePannelShapeLoaction.Loaction_5:
                                        case PiePannelShapeLoaction.Loaction_7:
                                        case PiePannelShapeLoaction.Loaction_9:
                                            Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                    }
                                    break;
                            }
						}
                    }
                }
            }

            if (!isPushValueHaveWH)
            {
                // Square rule: CoreLeft sets the width, then the height is moved by width minus
                // height, with snapping when grid alignment is on.
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                    Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, false);
                }
                else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    // Ctrl keeps the ratio of the rectangle copied here. CoreLeft runs with
                    // NotGridLine true, so on a grid it only clamps the left edge at 0 instead of
                    // snapping.
                    Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                    Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                    var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                    // 정비율로 
                    Height_Info = this.CoreBottom(heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                }
                else
                {
                    // With no modifiers, the width follows HorizontalChange and the height follows
                    // VerticalChange.
                    Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                    Height_Info = this.CoreBottom(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                }

            }

            // The same NaN merge as the other corners: an axis whose Core call returned null keeps
            // NaN, and CoreSizeCalcul leaves it alone.
            double width_old = double.NaN;
            double width_new = double.NaN;
            double width_Old_XPos = double.NaN;
            double width_New_XPos = double.NaN;

            double height_old = double.NaN;
            double height_new = double.NaN;
            double height_Old_Ypos = double.NaN;
            double height_New_Ypos = double.NaN;
            if (Width_Info != null)
            {
                width_old = Width_Info.width_old;
                width_new = Width_Info.width_new;
                width_Old_XPos = Width_Info.width_Old_XPos;
                width_New_XPos = Width_Info.width_New_XPos;
            }
            if (Height_Info != null)
            {
                height_old = Height_Info.height_old;
                height_new = Height_Info.height_new;
                height_Old_Ypos = Height_Info.height_Old_Ypos;
                height_New_Ypos = Height_Info.height_New_Ypos;
            }
            if (Frmmain.CurrentOption.ImagePreview)
            {
                CoreSizeCalcul(new CoreSizeInfo
                {
                    Type = SizeType.WidthHeight,
                    width_old = width_old,
                    width_new = width_new,
                    width_Old_XPos = width_Old_XPos,
                    width_New_XPos = width_New_XPos,
                    height_old = height_old,
                    height_new = height_new,
                    height_Old_Ypos = height_Old_Ypos,
                    height_New_Ypos = height_New_Ypos,
                });
            }
        }
        /// <summary>
        /// Corner drag for the top and right edges, with the bottom-left corner fixed. CoreTop
        /// subtracts its value from the height, so every derived height change is negated before it
        /// is passed. A wanted growth of 30 is sent as -30, and CoreTop then raises the top edge by
        /// 30.
        /// </summary>
        private void HandleTopRight(object sender, DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            if (cornerThumb == null) return;

            this.EnforceSize(RealRectData);
            CoreSizeInfo Height_Info = null;
            CoreSizeInfo Width_Info = null;
            bool isPushValueHaveWH = false;
            if (items.Count == 1)
            {
                if (items[0].ItemType == GroupTypes.Item)
                {
                    GraphicsCommStruct item = items[0].ObjectData;
                    if (item != null)
                    {
                        ObjectList objlist = item.GetObjectObjectList();
                        if (objlist == ObjectList.FAN_CYLINDER_LITE)
                        {
                            Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            // A 70 x 60 box widened to 90 sends -(90 - 60) = -30. CoreTop then
                            // makes the height 90 and moves Y up by 30, keeping the bottom edge
                            // where it was.
                            Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SMALL_SIGNALBOX)
                        {
                            Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                            if (Frmmain.CurrentOption.isGridLineAlign)
                            {
                                Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            }
                            else
                            {
                                Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);

                            }
                            // The ratio height comes from the copy taken before CoreRight and is
                            // negated for CoreTop. A 100 x 50 box widened to 120 sends -10, and
                            // the top edge rises by 10 to give a height of 60.
                            var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                            Height_Info = this.CoreTop(-heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SIGNAL_PIE || objlist == ObjectList.PANEL_CIRCLE)
                        {
							PiePannelShape PanelShapeType = PiePannelShape.Rect;
							PiePannelShapeLoaction PanelLocationType = PiePannelShapeLoaction.Loaction_8;

							if (objlist == ObjectList.SIGNAL_PIE)
							{
								GraphicPie Pie = item as GraphicPie;
								PanelShapeType = Pie.PieShape;
								PanelLocationType = Pie.PieStartLocation;
							}
							else if (objlist == ObjectList.PANEL_CIRCLE)
							{
								GraphicPanelCircle Circle = item as GraphicPanelCircle;
								PanelShapeType = Circle.PannelShape;
								PanelLocationType = Circle.PannelStartLocation;
							}

							switch (PanelShapeType)
                            {
                                case PiePannelShape.Rect:
                                case PiePannelShape.OctaGon:
                                    Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                case PiePannelShape.Oval:
                                    Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                    if (Frmmain.CurrentOption.isGridLineAlign)
                                    {
                                        Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    }
                                    else
                                    {
                                        Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                    }
                                    var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                                    Height_Info = this.CoreTop(-heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                case PiePannelShape.Square:
                                    switch (PanelLocationType)
                                    {
                                        case PiePannelShapeLoaction.Loaction_2:
                                        case PiePannelShapeLoaction.Loaction_4:
                                        case PiePannelShapeLoaction.Loaction_6:
                                        case PiePannelShapeLoaction.Loaction_8:
                                            Rect Rectorigin2 = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                            if (Frmmain.CurrentOption.isGridLineAlign)
                                            {
                                                Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            }
                                            else
                                            {
                                                Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                            }
                                            var heightValue2 = RealRectData.Width * Rectorigin2.Height / Rectorigin2.Width - RealRectData.Height;
                                            Height_Info = this.CoreTop(-heightValue2, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                        case PiePannelShapeLoaction.Loaction_3:
                                        case PiePannelShapeLoaction.Loaction_5:
                                        case PiePannelShapeLoaction.Loaction_7:
                                        case PiePannelShapeLoaction.Loaction_9:
                                            Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                    }
                                    break;
                            }
						}
                    }
                }
            }

            if (!isPushValueHaveWH)
            {
                // Shift: the top edge moves until the height equals the new width. That height
                // change is snapped on a grid, because NotGridLine is false.
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                    Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, false);
                }
                else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    // Ctrl: the copy taken here fixes the ratio. The width moves without snapping,
                    // and the derived height change is negated so that CoreTop raises the top edge
                    // when the box grows.
                    Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                    //size 감소와 증가
                    Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                    var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                    Height_Info = this.CoreTop(-heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                }
                else
                {
                    Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                    // VerticalChange goes to CoreTop without negation. Dragging up gives a
                    // negative change, such as -12, which CoreTop turns into a box 12 taller with
                    // Y 12 smaller.
                    Height_Info = this.CoreTop(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);

                }

            }



            // Both results are gathered into one CoreSizeInfo, so both axes are applied in a
            // single pass over the items.
            double width_old = double.NaN;
            double width_new = double.NaN;
            double width_Old_XPos = double.NaN;
            double width_New_XPos = double.NaN;

            double height_old = double.NaN;
            double height_new = double.NaN;
            double height_Old_Ypos = double.NaN;
            double height_New_Ypos = double.NaN;
            if (Width_Info != null)
            {
                width_old = Width_Info.width_old;
                width_new = Width_Info.width_new;
                width_Old_XPos = Width_Info.width_Old_XPos;
                width_New_XPos = Width_Info.width_New_XPos;
            }
            if (Height_Info != null)
            {
                height_old = Height_Info.height_old;
                height_new = Height_Info.height_new;
                height_Old_Ypos = Height_Info.height_Old_Ypos;
                height_New_Ypos = Height_Info.height_New_Ypos;
            }
            if (Frmmain.CurrentOption.ImagePreview)
            {
                CoreSizeCalcul(new CoreSizeInfo
                {
                    Type = SizeType.WidthHeight,
                    width_old = width_old,
                    width_new = width_new,
                    width_Old_XPos = width_Old_XPos,
                    width_New_XPos = width_New_XPos,
                    height_old = height_old,
                    height_new = height_new,
                    height_Old_Ypos = height_Old_Ypos,
                    height_New_Ypos = height_New_Ypos,
                });
            }
        }

        /// <summary>
        /// Corner drag for the top and left edges, with the bottom-right corner fixed. CoreLeft and
        /// CoreTop both move the origin as well as the size, so RealRectData.X and Y both change
        /// while Right and Bottom stay where they are.
        /// </summary>
        private void HandleTopLeft(object sender, DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            if (cornerThumb == null) return;

            this.EnforceSize(RealRectData);

            CoreSizeInfo Height_Info = null;
            CoreSizeInfo Width_Info = null;
            bool isPushValueHaveWH = false;
            if (items.Count == 1)
            {
                if (items[0].ItemType == GroupTypes.Item)
                {
                    GraphicsCommStruct item = items[0].ObjectData;
                    if (item != null)
                    {
                        ObjectList objlist = item.GetObjectObjectList();
                        if (objlist == ObjectList.FAN_CYLINDER_LITE)
                        {
                            // With the bottom-right corner fixed, a square is reached by moving
                            // the top edge. A 100 x 80 box widened on the left to 110 sends -(110
                            // - 80) = -30 to CoreTop, which raises Y by 30.
                            Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SMALL_SIGNALBOX)
                        {
                            Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                            if (Frmmain.CurrentOption.isGridLineAlign)
                            {
                                Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            }
                            else
                            {
                                Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                            }
                            // A 120 x 40 box narrowed to 90 gives 90 * 40 / 120 - 40 = -10.
                            // Negated to 10, it makes CoreTop lower the top edge by 10, for a
                            // height of 30.
                            var heightval = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                            Height_Info = this.CoreTop(-heightval, ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SIGNAL_PIE || objlist == ObjectList.PANEL_CIRCLE)
                        {
							PiePannelShape PanelShapeType = PiePannelShape.Rect;
							PiePannelShapeLoaction PanelLocationType = PiePannelShapeLoaction.Loaction_8;

							if (objlist == ObjectList.SIGNAL_PIE)
							{
								GraphicPie Pie = item as GraphicPie;
								PanelShapeType = Pie.PieShape;
								PanelLocationType = Pie.PieStartLocation;
							}
							else if (objlist == ObjectList.PANEL_CIRCLE)
							{
								GraphicPanelCircle Circle = item as GraphicPanelCircle;
								PanelShapeType = Circle.PannelShape;
								PanelLocationType = Circle.PannelStartLocation;
							}

							switch (PanelShapeType)
                            {
                                case PiePannelShape.Rect:
                                case PiePannelShape.OctaGon:
                                    Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                case PiePannelShape.Oval:
                                    Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                    if (Frmmain.CurrentOption.isGridLineAlign)
                                    {
                                        Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    }
                                    else
                                    {
                                        Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                    }
                                    var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                                    Height_Info = this.CoreTop(-heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                case PiePannelShape.Square:
                                    switch (PanelLocationType)
                                    {
                                        case PiePannelShapeLoaction.Loaction_2:
                                        case PiePannelShapeLoaction.Loaction_4:
                                        case PiePannelShapeLoaction.Loaction_6:
                                        case PiePannelShapeLoaction.Loaction_8:
                                            Rect Rectorigin2 = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                            if (Frmmain.CurrentOption.isGridLineAlign)
                                            {
                                                Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            }
                                            else
                                            {
                                                Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                            }
                                            var heightValue2 = RealRectData.Width * Rectorigin2.Height / Rectorigin2.Width - RealRectData.Height;
                                            Height_Info = this.CoreTop(-heightValue2, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                        case PiePannelShapeLoaction.Loaction_3:
                                        case PiePannelShapeLoaction.Loaction_5:
                                        case PiePannelShapeLoaction.Loaction_7:
                                        case PiePannelShapeLoaction.Loaction_9:
                                            Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                    }
                                    break;
                            }
						}
                    }
                }
            }

            if (!isPushValueHaveWH)
            {
                // Shift: square by moving the top edge, with the derived height snapped on a grid.
                if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
                {
                    Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                    Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, false);
                }
                else if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    // Ctrl: the width changes without snapping and the height follows the saved
                    // ratio; both move toward the fixed bottom-right corner.
                    Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                    //size 감소와 증가
                    Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                    var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                    Height_Info = this.CoreTop(-heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                }
                else
                {
                    Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                    // Free resize moves the left edge with HorizontalChange and the top edge with
                    // VerticalChange.
                    Height_Info = this.CoreTop(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);

                }

            }

            double width_old = double.NaN;
            double width_new = double.NaN;
            double width_Old_XPos = double.NaN;
            double width_New_XPos = double.NaN;

            double height_old = double.NaN;
            double height_new = double.NaN;
            double height_Old_Ypos = double.NaN;
            double height_New_Ypos = double.NaN;
            if (Width_Info != null)
            {
                width_old = Width_Info.width_old;
                width_new = Width_Info.width_new;
                width_Old_XPos = Width_Info.width_Old_XPos;
                width_New_XPos = Width_Info.width_New_XPos;
            }
            if (Height_Info != null)
            {
                height_old = Height_Info.height_old;
                height_new = Height_Info.height_new;
                height_Old_Ypos = Height_Info.height_Old_Ypos;
                height_New_Ypos = Height_Info.height_New_Ypos;
            }
            if (Frmmain.CurrentOption.ImagePreview)
            {
                CoreSizeCalcul(new CoreSizeInfo
                {
                    Type = SizeType.WidthHeight,
                    width_old = width_old,
                    width_new = width_new,
                    width_Old_XPos = width_Old_XPos,
                    width_New_XPos = width_New_XPos,
                    height_old = height_old,
                    height_new = height_new,
                    height_Old_Ypos = height_Old_Ypos,
                    height_New_Ypos = height_New_Ypos,
                });
            }
        }
        /// <summary>
        /// Left-edge drag. For the fixed-proportion objects, the height is adjusted through
        /// CoreTop, so the top edge moves together with the left edge and the bottom-right corner
        /// stays fixed. Every other selection changes only the width and X.
        /// </summary>
        private void HandleLeft(object sender, DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            if (cornerThumb == null) return;

            this.EnforceSize(RealRectData);
            CoreSizeInfo Height_Info = null;
            CoreSizeInfo Width_Info = null;
            bool isPushValueHaveWH = false;
            if (items.Count == 1)
            {
                if (items[0].ItemType == GroupTypes.Item)
                {
                    GraphicsCommStruct item = items[0].ObjectData;
                    if (item != null)
                    {
                        ObjectList objlist = item.GetObjectObjectList();
                        if (objlist == ObjectList.FAN_CYLINDER_LITE)
                        {
                            Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SMALL_SIGNALBOX)
                        {
                            Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                            if (Frmmain.CurrentOption.isGridLineAlign)
                            {
                                Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            }
                            else
                            {
                                Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                            }
                            var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                            Height_Info = this.CoreTop(-heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SIGNAL_PIE || objlist == ObjectList.PANEL_CIRCLE)
                        {
							PiePannelShape PanelShapeType = PiePannelShape.Rect;
							PiePannelShapeLoaction PanelLocationType = PiePannelShapeLoaction.Loaction_8;

							if (objlist == ObjectList.SIGNAL_PIE)
							{
								GraphicPie Pie = item as GraphicPie;
								PanelShapeType = Pie.PieShape;
								PanelLocationType = Pie.PieStartLocation;
							}
							else if (objlist == ObjectList.PANEL_CIRCLE)
							{
								GraphicPanelCircle Circle = item as GraphicPanelCircle;
								PanelShapeType = Circle.PannelShape;
								PanelLocationType = Circle.PannelStartLocation;
							}


							switch (PanelShapeType)
                            {
                                case PiePannelShape.Rect:
                                case PiePannelShape.OctaGon:
                                    Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                case PiePannelShape.Oval:
                                    Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                    if (Frmmain.CurrentOption.isGridLineAlign)
                                    {
                                        Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    }
                                    else
                                    {
                                        Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                    }
                                    var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                                    Height_Info = this.CoreTop(-heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                case PiePannelShape.Square:
                                    switch (PanelLocationType)
                                    {
                                        case PiePannelShapeLoaction.Loaction_2:
                                        case PiePannelShapeLoaction.Loaction_4:
                                        case PiePannelShapeLoaction.Loaction_6:
                                        case PiePannelShapeLoaction.Loaction_8:
                                            Rect Rectorigin2 = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                            if (Frmmain.CurrentOption.isGridLineAlign)
                                            {
                                                Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            }
                                            else
                                            {
                                                Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                            }
                                            var heightValue2 = RealRectData.Width * Rectorigin2.Height / Rectorigin2.Width - RealRectData.Height;
                                            Height_Info = this.CoreTop(-heightValue2, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                        case PiePannelShapeLoaction.Loaction_3:
                                        case PiePannelShapeLoaction.Loaction_5:
                                        case PiePannelShapeLoaction.Loaction_7:
                                        case PiePannelShapeLoaction.Loaction_9:
                                            Width_Info = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                    }
                                    break;

                            }
						}
                    }
                }
            }

            // When an object rule has computed both axes, a WidthHeight info is built. Otherwise
            // only the width is produced, and the Width-typed info from CoreLeft is passed on as
            // it is.
            if (isPushValueHaveWH)
            {
                if (Frmmain.CurrentOption.ImagePreview)
                {
                    double width_old = double.NaN;
                    double width_new = double.NaN;
                    double width_Old_Xpos = double.NaN;
                    double width_New_Xpos = double.NaN;

                    double height_old = double.NaN;
                    double height_new = double.NaN;
                    double height_Old_Ypos = double.NaN;
                    double height_New_Ypos = double.NaN;
                    if (Width_Info != null)
                    {
                        width_old = Width_Info.width_old;
                        width_new = Width_Info.width_new;
                        width_Old_Xpos = Width_Info.width_Old_XPos;
                        width_New_Xpos = Width_Info.width_New_XPos;
                    }
                    if (Height_Info != null)
                    {
                        height_old = Height_Info.height_old;
                        height_new = Height_Info.height_new;
                        height_Old_Ypos = Height_Info.height_Old_Ypos;
                        height_New_Ypos = Height_Info.height_New_Ypos;
                    }
                    CoreSizeCalcul(new CoreSizeInfo
                    {
                        Type = SizeType.WidthHeight,
                        width_old = width_old,
                        width_new = width_new,
                        width_Old_XPos = width_Old_Xpos,
                        width_New_XPos = width_New_Xpos,
                        height_old = height_old,
                        height_new = height_new,
                        height_Old_Ypos = height_Old_Ypos,
                        height_New_Ypos = height_New_Ypos
                    });
                }
            }
            else
            {
                // Without an object rule, CoreLeft runs with NotGridLine false, so on a grid the
                // left edge is snapped. CoreSizeCalcul then scales only horizontal positions and
                // widths.
                var coreSizeinfo = this.CoreLeft(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                if (Frmmain.CurrentOption.ImagePreview) CoreSizeCalcul(coreSizeinfo);
            }
        }

        /// <summary>
        /// Right-edge drag, the counterpart of HandleLeft, with the left and top edges fixed. The
        /// fixed-proportion objects grow their height downward through CoreBottom; other selections
        /// change only the width.
        /// </summary>
        private void HandleRight(object sender, DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            if (cornerThumb == null) return;

            this.EnforceSize(RealRectData);

            CoreSizeInfo Height_Info = null;
            CoreSizeInfo Width_Info = null;
            bool isPushValueHaveWH = false;
            if (items.Count == 1)
            {
                if (items[0].ItemType == GroupTypes.Item)
                {
                    GraphicsCommStruct item = items[0].ObjectData;
                    if (item != null)
                    {
                        ObjectList objlist = item.GetObjectObjectList();
                        if (objlist == ObjectList.FAN_CYLINDER_LITE)
                        {
                            Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SMALL_SIGNALBOX)
                        {
                            // Ratio example: a 40 x 60 box widened to 50 gives 50 * 60 / 40 - 60 =
                            // 15, so the height becomes 75.
                            Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                            if (Frmmain.CurrentOption.isGridLineAlign)
                            {
                                Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            }
                            else
                            {
                                Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                            }
                            var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                            Height_Info = this.CoreBottom(heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SIGNAL_PIE || objlist == ObjectList.PANEL_CIRCLE)
                        {
							PiePannelShape PanelShapeType = PiePannelShape.Rect;
							PiePannelShapeLoaction PanelLocationType = PiePannelShapeLoaction.Loaction_8;

							if (objlist == ObjectList.SIGNAL_PIE)
							{
								GraphicPie Pie = item as GraphicPie;
								PanelShapeType = Pie.PieShape;
								PanelLocationType = Pie.PieStartLocation;
							}
							else if (objlist == ObjectList.PANEL_CIRCLE)
							{
								GraphicPanelCircle Circle = item as GraphicPanelCircle;
								PanelShapeType = Circle.PannelShape;
								PanelLocationType = Circle.PannelStartLocation;
							}


							switch (PanelShapeType)
                            {
                                case PiePannelShape.Rect:
                                case PiePannelShape.OctaGon:
                                    Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                case PiePannelShape.Oval:
                                    Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                    if (Frmmain.CurrentOption.isGridLineAlign)
                                    {
                                        Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    }
                                    else
                                    {
                                        Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                    }
                                    var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                                    Height_Info = this.CoreBottom(heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                case PiePannelShape.Square:
                                    switch (PanelLocationType)
                                    {
                                        case PiePannelShapeLoaction.Loaction_2:
                                        case PiePannelShapeLoaction.Loaction_4:
                                        case PiePannelShapeLoaction.Loaction_6:
                                        case PiePannelShapeLoaction.Loaction_8:
                                            Rect Rectorigin2 = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                            if (Frmmain.CurrentOption.isGridLineAlign)
                                            {
                                                Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            }
                                            else
                                            {
                                                Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                            }
                                            var heightValue2 = RealRectData.Width * Rectorigin2.Height / Rectorigin2.Width - RealRectData.Height;
                                            Height_Info = this.CoreBottom(heightValue2, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                        case PiePannelShapeLoaction.Loaction_3:
                                        case PiePannelShapeLoaction.Loaction_5:
                                        case PiePannelShapeLoaction.Loaction_7:
                                        case PiePannelShapeLoaction.Loaction_9:
                                            Width_Info = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                    }
                                    break;

                            }
						}
                    }
                }
            }
            // Both axes from an object rule are merged as in the corner handlers; here the bottom
            // edge moves together with the right edge.
            if (isPushValueHaveWH)
            {
                if (Frmmain.CurrentOption.ImagePreview)
                {
                    double width_old = double.NaN;
                    double width_new = double.NaN;
                    double width_Old_Xpos = double.NaN;
                    double width_New_Xpos = double.NaN;

                    double height_old = double.NaN;
                    double height_new = double.NaN;
                    double height_Old_Ypos = double.NaN;
                    double height_New_Ypos = double.NaN;
                    if (Width_Info != null)
                    {
                        width_old = Width_Info.width_old;
                        width_new = Width_Info.width_new;
                        width_Old_Xpos = Width_Info.width_Old_XPos;
                        width_New_Xpos = Width_Info.width_New_XPos;
                    }
                    if (Height_Info != null)
                    {
                        height_old = Height_Info.height_old;
                        height_new = Height_Info.height_new;
                        height_Old_Ypos = Height_Info.height_Old_Ypos;
                        height_New_Ypos = Height_Info.height_New_Ypos;
                    }
                    CoreSizeCalcul(new CoreSizeInfo
                    {
                        Type = SizeType.WidthHeight,
                        width_old = width_old,
                        width_new = width_new,
                        width_Old_XPos = width_Old_Xpos,
                        width_New_XPos = width_New_Xpos,
                        height_old = height_old,
                        height_new = height_new,
                        height_Old_Ypos = height_Old_Ypos,
                        height_New_Ypos = height_New_Ypos
                    });
                }
            }
            else
            {
                // Without an object rule, only CoreRight runs, with NotGridLine false, so on a
                // grid the right edge is snapped.
                var coreSizeinfo = this.CoreRight(args.HorizontalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                if (Frmmain.CurrentOption.ImagePreview) CoreSizeCalcul(coreSizeinfo);
            }
        }

        /// <summary>
        /// Top-edge drag. The fixed-proportion objects take their width from the vertical drag:
        /// VerticalChange is fed to CoreLeft, so dragging the top edge down by 10 narrows the box
        /// by 10 from the left before the height is derived. Other selections change only the
        /// height, through CoreTop.
        /// </summary>
        private void HandleTop(object sender, DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            if (cornerThumb == null) return;

            this.EnforceSize(RealRectData);
            bool isPushValueHaveWH = false;
            CoreSizeInfo Height_Info = null;
            CoreSizeInfo Width_Info = null;
            if (items.Count == 1)
            {
                if (items[0].ItemType == GroupTypes.Item)
                {
                    GraphicsCommStruct item = items[0].ObjectData;
                    if (item != null)
                    {
                        ObjectList objlist = item.GetObjectObjectList();
                        if (objlist == ObjectList.FAN_CYLINDER_LITE)
                        {
                            Width_Info = this.CoreLeft(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SMALL_SIGNALBOX)
                        {
                            Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                            if (Frmmain.CurrentOption.isGridLineAlign)
                            {
                                Width_Info = this.CoreLeft(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            }
                            else
                            {
                                Width_Info = this.CoreLeft(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                            }
                            var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                            Height_Info = this.CoreTop(-heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SIGNAL_PIE || objlist == ObjectList.PANEL_CIRCLE)
                        {
							PiePannelShape PanelShapeType = PiePannelShape.Rect;
							PiePannelShapeLoaction PanelLocationType = PiePannelShapeLoaction.Loaction_8;

							if (objlist == ObjectList.SIGNAL_PIE)
							{
								GraphicPie Pie = item as GraphicPie;
								PanelShapeType = Pie.PieShape;
								PanelLocationType = Pie.PieStartLocation;
							}
							else if (objlist == ObjectList.PANEL_CIRCLE)
							{
								GraphicPanelCircle Circle = item as GraphicPanelCircle;
								PanelShapeType = Circle.PannelShape;
								PanelLocationType = Circle.PannelStartLocation;
							}


							switch (PanelShapeType)
                            {
                                case PiePannelShape.Rect:
                                case PiePannelShape.OctaGon:
                                    Width_Info = this.CoreLeft(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                // For an Oval, only start locations 4 and 8 (ratio led by width)
                                // and 2 and 6 (ratio led by height) are handled. Any other
                                // location leaves the flag false, and the top edge then moves on
                                // its own through CoreTop.
                                case PiePannelShape.Oval:
                                    switch (PanelLocationType)
                                    {
                                        case PiePannelShapeLoaction.Loaction_4:
                                        case PiePannelShapeLoaction.Loaction_8:
                                            Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                            if (Frmmain.CurrentOption.isGridLineAlign)
                                            {
                                                Width_Info = this.CoreLeft(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            }
                                            else
                                            {
                                                Width_Info = this.CoreLeft(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                            }
                                            var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                                            Height_Info = this.CoreTop(-heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                        case PiePannelShapeLoaction.Loaction_2:
                                        case PiePannelShapeLoaction.Loaction_6:
                                            Rect Rectorigin2 = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                            if (Frmmain.CurrentOption.isGridLineAlign)
                                            {
                                                Height_Info = this.CoreTop(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            }
                                            else
                                            {
                                                Height_Info = this.CoreTop(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                            }
                                            // Height-led ratio: the height follows the drag first,
                                            // then the width is set from the saved ratio and grows
                                            // to the right. A 100 x 50 box raised to a height of
                                            // 60 gives 60 * 100 / 50 - 100 = 20, so the width
                                            // becomes 120.
                                            var widthValue2 = RealRectData.Height * Rectorigin2.Width / Rectorigin2.Height - RealRectData.Width;
                                            Width_Info = this.CoreRight(widthValue2, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                    }
                                    break;

                                case PiePannelShape.Square:
                                    switch (PanelLocationType)
                                    {
                                        case PiePannelShapeLoaction.Loaction_2:
                                        case PiePannelShapeLoaction.Loaction_4:
                                        case PiePannelShapeLoaction.Loaction_6:
                                        case PiePannelShapeLoaction.Loaction_8:
                                            Rect Rectorigin3 = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                            if (Frmmain.CurrentOption.isGridLineAlign)
                                            {
                                                Width_Info = this.CoreLeft(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            }
                                            else
                                            {
                                                Width_Info = this.CoreLeft(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                            }
                                            var heightValue3 = RealRectData.Width * Rectorigin3.Height / Rectorigin3.Width - RealRectData.Height;
                                            Height_Info = this.CoreTop(-heightValue3, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                        case PiePannelShapeLoaction.Loaction_3:
                                        case PiePannelShapeLoaction.Loaction_5:
                                        case PiePannelShapeLoaction.Loaction_7:
                                        case PiePannelShapeLoaction.Loaction_9:
                                            Width_Info = this.CoreLeft(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            Height_Info = this.CoreTop(-(RealRectData.Width - RealRectData.Height), ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                    }
                                    break;
                            }
						}
                    }
                }
            }

            if (isPushValueHaveWH)
            {
                if (Frmmain.CurrentOption.ImagePreview)
                {
                    double width_old = double.NaN;
                    double width_new = double.NaN;
                    double width_Old_XPos = double.NaN;
                    double width_New_XPos = double.NaN;

                    double height_old = double.NaN;
                    double height_new = double.NaN;
                    double height_Old_Ypos = double.NaN;
                    double height_New_Ypos = double.NaN;
                    if (Width_Info != null)
                    {
                        width_old = Width_Info.width_old;
                        width_new = Width_Info.width_new;
                        width_Old_XPos = Width_Info.width_Old_XPos;
                        width_New_XPos = Width_Info.width_New_XPos;
                    }
                    if (Height_Info != null)
                    {
                        height_old = Height_Info.height_old;
                        height_new = Height_Info.height_new;
                        height_Old_Ypos = Height_Info.height_Old_Ypos;
                        height_New_Ypos = Height_Info.height_New_Ypos;
                    }
                    CoreSizeCalcul(new CoreSizeInfo
                    {
                        Type = SizeType.WidthHeight,
                        width_old = width_old,
                        width_new = width_new,
                        width_Old_XPos = width_Old_XPos,
                        width_New_XPos = width_New_XPos,
                        height_old = height_old,
                        height_new = height_new,
                        height_Old_Ypos = height_Old_Ypos,
                        height_New_Ypos = height_New_Ypos
                    });
                }
            }
            else
            {
                // Without an object rule, only the top edge moves, snapped when grid alignment is
                // on. CoreTop can return null, and CoreSizeCalcul ignores a null info.
                var coreSizeinfo = this.CoreTop(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                if (Frmmain.CurrentOption.ImagePreview) CoreSizeCalcul(coreSizeinfo);
            }
        }

        /// <summary>
        /// Bottom-edge drag, the mirror of HandleTop. The fixed-proportion objects feed
        /// VerticalChange to CoreRight, so dragging down by 10 widens the box by 10 to the right
        /// before the height is derived through CoreBottom. Other selections change only the
        /// height.
        /// </summary>
        private void HandleBottom(object sender, DragDeltaEventArgs args)
        {
            m_isSizeChange = true;
            TrackerThumb cornerThumb = sender as TrackerThumb;
            if (cornerThumb == null) return;

            this.EnforceSize(RealRectData);

            CoreSizeInfo Height_Info = null;
            CoreSizeInfo Width_Info = null;
            bool isPushValueHaveWH = false;
            if (items.Count == 1)
            {
                if (items[0].ItemType == GroupTypes.Item)
                {
                    GraphicsCommStruct item = items[0].ObjectData;
                    if (item != null)
                    {
                        ObjectList objlist = item.GetObjectObjectList();
                        if (objlist == ObjectList.FAN_CYLINDER_LITE)
                        {
                            Width_Info = this.CoreRight(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SMALL_SIGNALBOX)
                        {
                            Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                            if (Frmmain.CurrentOption.isGridLineAlign)
                            {
                                Width_Info = this.CoreRight(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                            }
                            else
                            {
                                Width_Info = this.CoreRight(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                            }
                            var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                            Height_Info = this.CoreBottom(heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                            isPushValueHaveWH = true;
                        }
                        else if (objlist == ObjectList.SIGNAL_PIE || objlist == ObjectList.PANEL_CIRCLE)
                        {
							PiePannelShape PanelShapeType = PiePannelShape.Rect;
							PiePannelShapeLoaction PanelLocationType = PiePannelShapeLoaction.Loaction_8;

							if (objlist == ObjectList.SIGNAL_PIE)
							{
								GraphicPie Pie = item as GraphicPie;
								PanelShapeType = Pie.PieShape;
								PanelLocationType = Pie.PieStartLocation;
							}
							else if (objlist == ObjectList.PANEL_CIRCLE)
							{
								GraphicPanelCircle Circle = item as GraphicPanelCircle;
								PanelShapeType = Circle.PannelShape;
								PanelLocationType = Circle.PannelStartLocation;
							}


							switch (PanelShapeType)
                            {
                                case PiePannelShape.Rect:
                                case PiePannelShape.OctaGon:
                                    Width_Info = this.CoreRight(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                    Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, true);
                                    isPushValueHaveWH = true;
                                    break;
                                case PiePannelShape.Oval:
                                    switch (PanelLocationType)
                                    {
                                        // An Oval at location 2 or 6 leads with the height:
                                        // CoreBottom follows the drag, then CoreRight sets the
                                        // width from the ratio copied just before.
                                        case PiePannelShapeLoaction.Loaction_2:
                                        case PiePannelShapeLoaction.Loaction_6:
                                            Rect Rectorigin2 = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                            if (Frmmain.CurrentOption.isGridLineAlign)
                                            {
                                                Height_Info = this.CoreBottom(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            }
                                            else
                                            {
                                                Height_Info = this.CoreBottom(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                            }
                                            var widthValue2 = RealRectData.Height * Rectorigin2.Width / Rectorigin2.Height - RealRectData.Width;
                                            Width_Info = this.CoreRight(widthValue2, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                        case PiePannelShapeLoaction.Loaction_4:
                                        case PiePannelShapeLoaction.Loaction_8:
                                            Rect Rectorigin = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                            if (Frmmain.CurrentOption.isGridLineAlign)
                                            {
                                                Width_Info = this.CoreRight(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            }
                                            else
                                            {
                                                Width_Info = this.CoreRight(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                            }
                                            var heightValue = RealRectData.Width * Rectorigin.Height / Rectorigin.Width - RealRectData.Height;
                                            Height_Info = this.CoreBottom(heightValue, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                    }
                                    break;

                                case PiePannelShape.Square:
                                    switch (PanelLocationType)
                                    {
                                        case PiePannelShapeLoaction.Loaction_2:
                                        case PiePannelShapeLoaction.Loaction_4:
                                        case PiePannelShapeLoaction.Loaction_6:
                                        case PiePannelShapeLoaction.Loaction_8:
                                            Rect Rectorigin3 = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
                                            if (Frmmain.CurrentOption.isGridLineAlign)
                                            {
                                                Width_Info = this.CoreRight(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            }
                                            else
                                            {
                                                Width_Info = this.CoreRight(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, true);
                                            }
                                            var heightValue3 = RealRectData.Width * Rectorigin3.Height / Rectorigin3.Width - RealRectData.Height;
                                            Height_Info = this.CoreBottom(heightValue3, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                        case PiePannelShapeLoaction.Loaction_3:
                                        case PiePannelShapeLoaction.Loaction_5:
                                        case PiePannelShapeLoaction.Loaction_7:
                                        case PiePannelShapeLoaction.Loaction_9:
                                            Width_Info = this.CoreRight(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                                            Height_Info = this.CoreBottom(RealRectData.Width - RealRectData.Height, ref RealRectData, cornerThumb.DesiredSize, true);
                                            isPushValueHaveWH = true;
                                            break;
                                    }
                                    break;
                            }
						}
                    }
                }
            }
            if (isPushValueHaveWH)
            {
                if (Frmmain.CurrentOption.ImagePreview)
                {
                    double width_old = double.NaN;
                    double width_new = double.NaN;
                    double width_Old_XPos = double.NaN;
                    double width_New_XPos = double.NaN;

                    double height_old = double.NaN;
                    double height_new = double.NaN;
                    double height_Old_Ypos = double.NaN;
                    double height_New_Ypos = double.NaN;
                    if (Width_Info != null)
                    {
                        width_old = Width_Info.width_old;
                        width_new = Width_Info.width_new;
                        width_Old_XPos = Width_Info.width_Old_XPos;
                        width_New_XPos = Width_Info.width_New_XPos;
                    }
                    if (Height_Info != null)
                    {
                        height_old = Height_Info.height_old;
                        height_new = Height_Info.height_new;
                        height_Old_Ypos = Height_Info.height_Old_Ypos;
                        height_New_Ypos = Height_Info.height_New_Ypos;
                    }
                    CoreSizeCalcul(new CoreSizeInfo
                    {
                        Type = SizeType.WidthHeight,
                        width_old = width_old,
                        width_new = width_new,
                        width_Old_XPos = width_Old_XPos,
                        width_New_XPos = width_New_XPos,
                        height_old = height_old,
                        height_new = height_new,
                        height_Old_Ypos = height_Old_Ypos,
                        height_New_Ypos = height_New_Ypos
                    });
                }
            }
            else
            {
                // Plain bottom-edge move. A null from CoreBottom, caused on a grid by a zero
                // snapped change or a height that would collapse, leaves the items unchanged.
                var coreSizeinfo = this.CoreBottom(args.VerticalChange, ref RealRectData, cornerThumb.DesiredSize, false);
                if (Frmmain.CurrentOption.ImagePreview) CoreSizeCalcul(coreSizeinfo);
            }
        }

        /// <summary>
        /// Carries one resize step: the old and new width with the old and new left X, and the old
        /// and new height with the old and new top Y. Type tells CoreSizeCalcul which half to read.
        /// Each Core method fills only the half it changed, and the handlers merge two results into
        /// a WidthHeight info, with NaN for a missing half.
        /// </summary>
        public class CoreSizeInfo
        {
            public double width_old;
            public double width_new;
            /// <summary>
            /// Left edge of the frame before and after the step. CoreRight keeps the two equal,
            /// while CoreLeft moves the new one by the width change.
            /// </summary>
            public double width_Old_XPos;
            public double width_New_XPos;
            public double height_old;
            public double height_new;
            public double height_Old_Ypos;
            public double height_New_Ypos;
            public SizeType Type = SizeType.WidthHeight;
        }

        private enum FixedSizeHalfType
        {
            WidthOneHeightTwo,
            WidthTwoHeightOne
        }

        /// <summary>
        /// Selects which halves of CoreSizeInfo CoreSizeCalcul applies to the items.
        /// </summary>
        public enum SizeType
        {
            Width,
            Height,
            WidthHeight
        }

        /// <summary>
        /// Scales every selected item from the old frame to the new one, on the axes named by
        /// Info.Type. Each item's offset from the old left or top edge, and its width or height,
        /// are multiplied by new over old, and the scaled offset is added to the new edge. Returns
        /// null when nothing changes, which cornerThumb_DragCompleted uses to skip the commit;
        /// otherwise it returns the same Info.
        /// </summary>
        private CoreSizeInfo CoreSizeCalcul(CoreSizeInfo Info)
        {
            if (Info == null) return null;
            switch (Info.Type)
            {
                case SizeType.Width:
                    if (double.IsNaN(Info.width_new) && double.IsNaN(Info.width_old)) return null;
                    // Equal old and new values mean the step changed nothing on this axis.
                    // CoreRight returns such an info when the width is already at its floor and
                    // the drag tries to shrink it further.
                    if (Info.width_new == Info.width_old) return null;
                    for(int i = 0; i < items.Count; i++)
                    {
                        var item = items[i];
                        // Worked example: the frame's left is 100 and its width 200, widened to
                        // 300 with the left kept. An item at X 150 with width 50 has an offset of
                        // 50, so it moves to 100 + 50 * 300 / 200 = 175, with a width of 75.
                        var lefthori = item.ShapeExRenderSize.X - Info.width_Old_XPos;
                        var widthori = item.Width;
                        var lefthaba = Info.width_New_XPos + (lefthori * Info.width_new / Info.width_old);
                        var widthhaba = widthori * Info.width_new / Info.width_old;
                        // An item sitting on the old left edge of a frame whose width_old is 0
                        // gives 0 / 0 = NaN. The code then keeps lefthori and widthori instead of
                        // the NaN results.
                        if (double.IsNaN(lefthaba)) lefthaba = lefthori;
                        if (double.IsNaN(widthhaba)) widthhaba = widthori;
                        Canvas.SetLeft(item, lefthaba);
                        item.Width = widthhaba;
                    }
                    break;
                case SizeType.Height:
                    if (double.IsNaN(Info.height_new) && double.IsNaN(Info.height_old)) return null;
                    if (Info.height_new == Info.height_old) return null;
                    for (int i = 0; i < items.Count; i++)
                    {
                        var item = items[i];
                        // The vertical counterpart: top offsets and heights are scaled by
                        // height_new / height_old, starting from the new top.
                        var topori = item.ShapeExRenderSize.Y - Info.height_Old_Ypos;
                        var heightori = item.Height;
                        var tophaba = Info.height_New_Ypos + (topori * Info.height_new / Info.height_old);
                        var heighthaba = heightori * Info.height_new / Info.height_old;
                        if (double.IsNaN(tophaba)) tophaba = topori;
                        if (double.IsNaN(heighthaba)) heighthaba = heightori;
                        Canvas.SetTop(item, tophaba);
                        item.Height = heighthaba;
                    }
                    break;

                case SizeType.WidthHeight:
                    // Each axis is judged on its own, so a step that moved only one edge still
                    // updates that axis. The method returns null only when both axes are unchanged
                    // or missing.
                    bool isSuccessWidth = true;
                    bool isSuccessHeight = true;
                    if (double.IsNaN(Info.width_new) && double.IsNaN(Info.width_old)) isSuccessWidth = false;
                    if (Info.width_new == Info.width_old) isSuccessWidth = false;

                    if (double.IsNaN(Info.height_new) && double.IsNaN(Info.height_old)) isSuccessHeight = false;
                    if (Info.height_new == Info.height_old) isSuccessHeight = false;

                    if (!isSuccessWidth && !isSuccessHeight) return null;

                    for (int i = 0; i < items.Count; i++)
                    {
                        var item = items[i];
                        if (isSuccessWidth)
                        {
                            var lefthori = item.ShapeExRenderSize.X - Info.width_Old_XPos;
                            var widthori = item.Width;
                            var lefthaba = Info.width_New_XPos + (lefthori * Info.width_new / Info.width_old);
                            var widthhaba = widthori * Info.width_new / Info.width_old;
                            if (double.IsNaN(lefthaba)) lefthaba = lefthori;
                            if (double.IsNaN(widthhaba)) widthhaba = widthori;
                            Canvas.SetLeft(item, lefthaba);
                            item.Width = widthhaba;
                        }

                        if (isSuccessHeight)
                        {
                            var topori = item.ShapeExRenderSize.Y - Info.height_Old_Ypos;
                            var heightori = item.Height;
                            var tophaba = Info.height_New_Ypos + (topori * Info.height_new / Info.height_old);
                            var heighthaba = heightori * Info.height_new / Info.height_old;
                            if (double.IsNaN(tophaba)) tophaba = topori;
                            if (double.IsNaN(heighthaba)) heighthaba = heightori;
                            Canvas.SetTop(item, tophaba);
                            item.Height = heighthaba;
                        }
                    }
                    break;
            }
            // A redraw is requested only once the adorner is in the visual tree.
            if (IsLoaded)
            {
                InvalidateVisual();
            }
            return Info;
        }



        /// <summary> 오른쪽으로  Size 늘이는 곳 조절해주는거 </summary>
        private CoreSizeInfo CoreRight(double ValueData, ref Rect m_RealRectData, Size DesiredSize, bool NotGridLine = false)
        {
			// Moves the right edge by ValueData and returns the old and new width, with X
			// unchanged. On a grid, a normal call snaps the change so the right edge lands on the
			// point GirdLineCalCul returns, and it rejects a width of 0 or less. A NotGridLine
			// call keeps the raw change but rejects a right edge past ScreenSize.Width. Without
			// grid alignment, both checks are skipped.
			if (Frmmain.CurrentOption.isGridLineAlign)
			{
				if (!NotGridLine)
				{
					var RealData = CalCulSnapRight(ValueData, m_RealRectData);                  //그리드에 맞춤
                    ValueData = RealData;
					if (m_RealRectData.Width + ValueData <= 0) return null;
				}
				else
				{
					double RightPos = m_RealRectData.Right + ValueData;    //무브
					if (RightPos > Frmmain.ScreenSize.Width)
						return null;
				}
			}
           

            CoreSizeInfo Info;      //size값
			var widthori = m_RealRectData.Width;        //원본 Width
            // The thumb's desired size is the lower limit. Shrinking a 30-wide frame by 40 with a
            // floor of 8 leaves it 8 wide, not negative.
            var widthhaba = Math.Max(m_RealRectData.Width + ValueData, DesiredSize.Width);      //새 Width
			var topoffsetori = m_RealRectData.X; //원본 PointX
			var topoffsethaba = m_RealRectData.X;
            Info = new CoreSizeInfo
            {
                Type = SizeType.Width,
                width_old = widthori,
                width_new = widthhaba,
                width_Old_XPos = topoffsetori,
                width_New_XPos = topoffsethaba
            };
            // RealRectData is rewritten and the handles are re-placed only when the width really
            // changed. Info is returned in both cases, so callers can still read the old and new
            // values.
            if (widthori != widthhaba)      //원본과 크기가 다를때
            {
                m_RealRectData.Width = widthhaba;
                ArrangeThumb(RenderSize);
            }
            else
            {
                return Info;
            }
            return Info;
        }

		/// <summary> 왼쪽으로  Size 늘이는 곳 조절해주는거 </summary>
		private CoreSizeInfo CoreLeft(double ValueData, ref Rect m_RealRectData, Size DesiredSize, bool NotGridLine = false)
        {
			// Moves the left edge by ValueData, shrinking the width by the same amount, and shifts
			// X so the right edge stays put. On a grid, a normal call snaps through
			// CalCulSnapLeft, and a NotGridLine call that would push the left edge below 0 becomes
			// no change. Unlike CoreRight, this method never returns null.
			if (Frmmain.CurrentOption.isGridLineAlign)
			{
				if (!NotGridLine)
				{
					var RealData = CalCulSnapLeft(ValueData, m_RealRectData);
					ValueData = RealData;
				}
				else
				{
					double RightPos = m_RealRectData.Left + ValueData;    //무브
					if (RightPos < 0)
						ValueData = 0;
				}
			}

			CoreSizeInfo Info;
			var widthori = m_RealRectData.Width;
			// If the floor stops the shrink, X moves only by the width actually removed. A width
			// of 10 at X 50, shrunk by 8 with a floor of 4, gives width 4 and X 56, so the right
			// edge stays at 60.
			var widthhaba = Math.Max(m_RealRectData.Width - ValueData, DesiredSize.Width);
			var topoffsetori = m_RealRectData.X;
			var topoffsethaba = topoffsetori - (widthhaba - widthori);
			Info = new CoreSizeInfo
			{
				Type = SizeType.Width,
				width_old = widthori,
				width_new = widthhaba,
				width_Old_XPos = topoffsetori,
				width_New_XPos = topoffsethaba
			};
			// The ref writes update the caller's RealRectData field directly. The handlers read
			// that field again for the height calculation that follows.
			if (widthori != widthhaba)
			{
				m_RealRectData.Width = widthhaba;
				m_RealRectData.X = topoffsethaba;
				ArrangeThumb(RenderSize);
			}
			else
			{
				return Info;
			}
			return Info;
		}
		/// <summary> 위로  Size 늘이는 곳 조절해주는거 </summary>
		private CoreSizeInfo CoreTop(double ValueData, ref Rect m_RealRectData,Size DesiredSize, bool NotGridLine = false)
        {
			// Moves the top edge by ValueData: a positive value lowers it and shortens the box,
			// and a negative one raises it. On a grid, a normal call snaps the change and returns
			// null when the snapped change is 0 or would use up the whole height. NotGridLine
			// calls get no bounds check here.
			if (Frmmain.CurrentOption.isGridLineAlign)
			{
				if (!NotGridLine)
				{
					var RealData = CalCulSnapTOP(ValueData, m_RealRectData);
					ValueData = RealData;
					if (ValueData == 0) return null;
					if (m_RealRectData.Height <= ValueData) return null;
				}
			}

			CoreSizeInfo Info;
			var heightori = m_RealRectData.Height;
			// Example: height 50 at Y 20 with ValueData -10 gives height 60 and Y 10, keeping the
			// bottom at 70. The floor limits the height in the same way as in CoreLeft.
			var heighthaba = Math.Max(m_RealRectData.Height - ValueData, DesiredSize.Height);
			var topoffsetori = m_RealRectData.Top;
			var topoffsethaba = topoffsetori - (heighthaba - heightori);
			Info = new CoreSizeInfo
			{
				Type = SizeType.Height,
				height_old = heightori,
				height_new = heighthaba,
				height_Old_Ypos = topoffsetori,
				height_New_Ypos = topoffsethaba
			};
			if (heightori != heighthaba)
			{
				m_RealRectData.Height = heighthaba;
				m_RealRectData.Y = topoffsethaba;
				ArrangeThumb(RenderSize);
			}
			else
			{
				return Info;
			}
			return Info;

		}
		/// <summary> 아래로  Size 늘이는 곳 조절해주는거 </summary>
		private CoreSizeInfo CoreBottom(double ValueData, ref Rect m_RealRectData,Size DesiredSize, bool NotGridLine = false)
        {
            // Moves the bottom edge by ValueData, with Y unchanged. On a grid, a normal call snaps
            // through CalCulSnapBottom and returns null for a zero change or for a height that
            // would fall to 0 or below. A NotGridLine call returns null when the bottom would pass
            // ScreenSize.Height.
            if(Frmmain.CurrentOption.isGridLineAlign)
            {
                if (!NotGridLine)
                {
                    var RealData = CalCulSnapBottom(ValueData, m_RealRectData);
                    ValueData = RealData;
                    if (ValueData == 0) return null;
                    if (m_RealRectData.Height + ValueData <= 0) return null;
                }
                else
                {
                    double BottomPos = m_RealRectData.Bottom + ValueData;  //무브
                    if (BottomPos > Frmmain.ScreenSize.Height)
                        return null;
                }
            }
			CoreSizeInfo Info;
			var heightori = m_RealRectData.Height;
			// Floor example: a height of 6 reduced by 5 with a floor of 4 gives 4.
			var heighthaba = Math.Max(m_RealRectData.Height + ValueData, DesiredSize.Height);
			var topoffsetori = m_RealRectData.Y;
			var topoffsethaba = m_RealRectData.Y;
			Info = new CoreSizeInfo
			{
				Type = SizeType.Height,
				height_old = heightori,
				height_new = heighthaba,
				height_Old_Ypos = topoffsetori,
				height_New_Ypos = topoffsethaba
			};
			if (heightori != heighthaba)
			{
				m_RealRectData.Height = heighthaba;
				ArrangeThumb(RenderSize);
			}
			else
			{
				return Info;
			}
			return Info;
		}
        #region 		Core Method				
        /// <summary>
        /// Fills a NaN width or height of the RealRectData field from the adorned element's desired
        /// size. Double.Equals treats NaN as equal to NaN, unlike ==, so this test does detect NaN.
        /// </summary>
        private void EnforceSize(Rect m_RealRectData)
        {
            if(RealRectData.Width.Equals(double.NaN))                
                RealRectData.Width = AdornedElement.DesiredSize.Width;            
            if(RealRectData.Height.Equals(double.NaN))                
                RealRectData.Height = AdornedElement.DesiredSize.Height;
        }

		/// <summary>
		/// 왼쪽으로 늘릴시에 실제 그리드 맞춰주는 곳
		/// </summary>
		private double CalCulSnapLeft(double RealData, Rect m_RealRectData)     
        {
            // Returns the change that puts the left edge on the point GirdLineCalCul returns for
            // the dragged position, sampled at the edge's vertical middle. The left coordinate is
            // cut to an integer first: with Left 103.6, a drag of -5 and a returned X of 100, the
            // result is -(103 - 100) = -3. Returns 0 when the returned point is at or past the
            // right edge, so the left edge cannot cross it.
            var returnvalue = 0.0;
            var CenterPos = new Point(m_RealRectData.X + m_RealRectData.Width / 2, 
                                       m_RealRectData.Y + m_RealRectData.Height / 2);
            var LeftPos = new Point(m_RealRectData.Left, 
                                     m_RealRectData.Top + m_RealRectData.Height / 2);
            Point DotPos = Frmmain.GirdLineCalCul(new Point(LeftPos.X + RealData, LeftPos.Y));
            if (DotPos.X >= m_RealRectData.Right) return returnvalue;
            // For any width of 0 or more, the centre is at or to the right of the left edge, so
            // the first branch is the one taken.
            if (CenterPos.X >= LeftPos.X)
                returnvalue = -((int)LeftPos.X - DotPos.X);
            else
                returnvalue = (int)LeftPos.X - DotPos.X;
            return returnvalue;
        }
        /// <summary>
        /// Returns the change that puts the right edge on the X that GirdLineCalCul returns for
        /// Right + RealData. With Right 110, a drag of 7 and a returned X of 120, the result is
        /// +10. CoreRight then rejects a result that would leave a width of 0 or less.
        /// </summary>
        private double CalCulSnapRight(double RealData,Rect m_RealRectData)     //실제 그리드 라인에 맞춰서 변환해주는 코드
        {
            var returnvalue = 0.0;
            var RightPos = new Point(m_RealRectData.Right, 
                                      m_RealRectData.Top + m_RealRectData.Height / 2);
            Point DotPos = Frmmain.GirdLineCalCul(new Point(RightPos.X + RealData, RightPos.Y));
            returnvalue = -(RightPos.X - DotPos.X);
            return returnvalue;
        }
        /// <summary> 위로 갈때 그리드 라인에 맞추어 스냅 해주는 코드 </summary>
        private double CalCulSnapTOP(double RealData, Rect m_RealRectData)
        {
            // The same approach for the top edge, sampled at the horizontal centre. The result is
            // DotPos.Y - Top, because the centre is never above the top for a non-negative height.
            // With Top 40, a drag of -6 and a returned Y of 30, the result is -10, which CoreTop
            // turns into a box 10 taller.
            var returnvalue = 0.0;
            var CenterPos = new Point(
                                       m_RealRectData.X + m_RealRectData.Width / 2,
                                       m_RealRectData.Y + m_RealRectData.Height / 2);
            var TopPos = new Point(CenterPos.X,
                                      m_RealRectData.Top);
            Point DotPos = Frmmain.GirdLineCalCul(new Point(TopPos.X, TopPos.Y + RealData));
            if (CenterPos.Y >= TopPos.Y)
                returnvalue = -(TopPos.Y - DotPos.Y);
            else
                returnvalue = TopPos.Y - DotPos.Y;
            return returnvalue;
        }
        /// <summary> 아래로 내려갈 때 그리드 라인에 맞추어 스냅 해주는 코드</summary>
        private double CalCulSnapBottom(double RealData, Rect m_RealRectData)
        {
            // Returns DotPos.Y - Bottom, where DotPos is what GirdLineCalCul returns for the moved
            // bottom edge at the horizontal centre. With Bottom 90, a drag of 4 and a returned Y
            // of 100, the result is +10.
            var returnvalue = 0.0;
            var CenterPos = new Point(m_RealRectData.X + m_RealRectData.Width / 2,    //실제 그림 중간 위치
                                       m_RealRectData.Y + m_RealRectData.Height / 2);
            var BottomPos = new Point(CenterPos.X, m_RealRectData.Bottom);
            Point DotPos = Frmmain.GirdLineCalCul(new Point(BottomPos.X, BottomPos.Y + RealData));            //격자에 맞춘 위치
            returnvalue = -(BottomPos.Y - DotPos.Y);
            return returnvalue;
        }
        #endregion
        #endregion

        #region 		Resizing 영역 Draw				
        /// <summary>
        /// Places each handle on the edges of RealRectData, giving each one a box of finalSize
        /// centred on its anchor point. It then stretches the outline and any radius handles over
        /// (0, 0, finalSize). With RealRectData at (10, 20, 100, 50) and a finalSize of 8 x 8,
        /// topLeft gets (6, 16) and bottomRight gets (106, 66).
        /// </summary>
        private void ArrangeThumb(System.Windows.Size finalSize)
        {
            var _width = finalSize.Width;                      
            var _halfwidth = _width / 2;
            var _height = finalSize.Height;
            var _halfheight = _height / 2;

            var _startx = RealRectData.X - _halfwidth;
            var _starty = RealRectData.Y - _halfheight;

            var _rw = RealRectData.Width;
            var _rh = RealRectData.Height;
            var _halfrw = _rw / 2;
            var _halfrh = _rh / 2;

            // A rectangle with zero width and height gets no handles placed. A horizontal line
            // (height 0) gets only the middle side handles, and a vertical line (width 0) gets
            // only top and bottom, because the corner positions would coincide with those handles.
            if (RealRectData.Height == 0 && RealRectData.Width == 0)
            {
            }
            else if (RealRectData.Height == 0 && RealRectData.Width != 0)
            {
                if (middleright != null)
                    middleright.Arrange(new Rect(_startx + _rw, _starty + _halfrh, finalSize.Width, finalSize.Height));
                if (middleleft != null)
                    middleleft.Arrange(new Rect(_startx, _starty + _halfrh, finalSize.Width, finalSize.Height));
            }
            else if (RealRectData.Width == 0 && RealRectData.Height != 0)
            {
                if (top != null)
                    top.Arrange(new Rect(_startx + _halfrw, _starty, finalSize.Width, finalSize.Height));
                if (bottom != null)
                    bottom.Arrange(new Rect(_startx + _halfrw, _starty + _rh, finalSize.Width, finalSize.Height));
            }
            else
            {
                if (topLeft != null)
                    topLeft.Arrange(new Rect(_startx, _starty, finalSize.Width, finalSize.Height));
                if (topRight != null)
                    topRight.Arrange(new Rect(_startx + _rw, _starty, finalSize.Width, finalSize.Height));
                if (bottomLeft != null)
                    bottomLeft.Arrange(new Rect(_startx, _starty + _rh, finalSize.Width, finalSize.Height));
                if (bottomRight != null)
                    bottomRight.Arrange(new Rect(_startx + _rw, _starty + _rh, finalSize.Width, finalSize.Height));
                if (middleright != null)
                    middleright.Arrange(new Rect(_startx + _rw, _starty + _halfrh, finalSize.Width, finalSize.Height));
                if (middleright != null)
                    middleleft.Arrange(new Rect(_startx, _starty + _halfrh, finalSize.Width, finalSize.Height));
                if (top != null)
                    top.Arrange(new Rect(_startx + _halfrw, _starty, finalSize.Width, finalSize.Height));
                if (bottom != null)
                    bottom.Arrange(new Rect(_startx + _halfrw, _starty + _rh, finalSize.Width, finalSize.Height));
            }
            // The outline is invalidated as well as arranged, so it redraws even when its arrange
            // rectangle is the same as before.
            if (BorderOutLine != null)
            {
                BorderOutLine.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
                BorderOutLine.InvalidateVisual();
            }
            if (EditMode == EditModes.RoundRect)
            {
                if (RoundRectRadius != null)
                    RoundRectRadius.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
            }
            else if (EditMode == EditModes.Arc)
            {
                if (ArcRadiusStart != null)
                    ArcRadiusStart.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
                if (ArcRadiusEnd != null)
                    ArcRadiusEnd.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
            }
        }

        /// <summary>
        /// Layout pass from WPF: the framed modes re-place their handles, and Pointer mode has none
        /// to place. The whole finalSize is returned as this adorner's size.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            switch (EditMode)
            {
                case EditModes.Normal:
                case EditModes.RoundRect:
                case EditModes.Arc:
                    ArrangeThumb(finalSize);
                    break;
                case EditModes.Pointer:
                    break;
            }

            return finalSize;
        }

        /// <summary>
        /// Creates a handle only when the field passed by ref is still null, so existing thumbs are
        /// kept. Each new thumb gets the current zoom, the given cursor, an edge of MinSize and the
        /// shared DragCompleted handler. It is then added to visualChildren, so it renders and
        /// receives input.
        /// </summary>
        private void CreateAdornerCorner(ref TrackerThumb cornerThumb, System.Windows.Input.Cursor customizedCursor)
        {
            if (cornerThumb != null)
                return;

            cornerThumb = new TrackerThumb(Frmmain.CurrentZoom);
            cornerThumb.Cursor = customizedCursor;
            cornerThumb.Height = cornerThumb.Width = MinSize;
            cornerThumb.DragCompleted += new DragCompletedEventHandler(cornerThumb_DragCompleted);
            visualChildren.Add(cornerThumb);
        }
        #endregion	
				

        #region 		Methods				
		/// <summary>
		/// Passes ZoomData to every handle that exists, which resizes itself through RefreshSize.
		/// InvalidateVisual then reruns OnRender, so the Pointer-mode markers pick up the new
		/// radius and pen width.
		/// </summary>
		public void ZoomSizeRefresh(double ZoomData)
        {
            if (topLeft != null)
                topLeft.RefreshSize(ZoomData);
            if (topRight != null)
                topRight.RefreshSize(ZoomData);
            if (bottomLeft != null)
                bottomLeft.RefreshSize(ZoomData);
            if (bottomRight != null)
                bottomRight.RefreshSize(ZoomData);
            if (top != null)
                top.RefreshSize(ZoomData);
            if (bottom != null)
                bottom.RefreshSize(ZoomData);
            if (middleright != null)
                middleright.RefreshSize(ZoomData);
            if (middleleft != null)
                middleleft.RefreshSize(ZoomData);
            InvalidateVisual();
        }

        /// <summary>
        /// Keyboard editing of the selection, active only in SimulationModes.SimulationMode. Shift
        /// with an arrow steps the right or bottom edge by 1; Alt with an arrow steps both by 1;
        /// Ctrl with an arrow moves the selection by 1; a plain arrow moves it by whatever
        /// MoveShapeCore returns. In the Ctrl and plain branches, an arrow key is marked handled
        /// even when the move is refused at a boundary.
        /// </summary>
        private void Frmmain_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Frmmain.SimulationMode != SimulationModes.SimulationMode) return;

            #region 			Shift 마커 움직이기			
            // Shift steps are never snapped. CoreRight and CoreBottom run with NotGridLine true
            // and a floor of MinSize, and on a grid they refuse a step that would pass the
            // screen's right or bottom edge.
            if (Keyboard.IsKeyDown(Key.LeftShift) ||
                Keyboard.IsKeyDown(Key.RightShift))
            {
                if (e.Key == Key.Right)
                {
                    // A vertical line has no width to change, so Right and Left are consumed with
                    // no effect. Horizontal lines and boxes both grow or shrink by 1 in width.
                    if (RealRectData.Width == 0 && RealRectData.Height != 0)                           //Line 선이라면 
                    {
                        e.Handled = true;
                        return;
                    }

                    if (RealRectData.Height == 0 && RealRectData.Width != 0)                           //Line 선이라면 
                    {
                        RefreshBeforePoint();
                        // The step is applied to the items at once, whatever ImagePreview is set
                        // to, because the key path has no DragCompleted to apply it later.
                        CoreSizeCalcul(CoreRight(1, ref RealRectData,new Size(MinSize,MinSize), true));
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        CoreSizeCalcul(CoreRight(1, ref RealRectData, new Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Left)
                {
                    if (RealRectData.Width == 0 && RealRectData.Height != 0)                           //Line 선이라면 
                    {
                        e.Handled = true;
                        return;
                    }

                    if (RealRectData.Height == 0 && RealRectData.Width != 0)                           //Line 선이라면 
                    {
                        RefreshBeforePoint();
                        CoreSizeCalcul(CoreRight(-1, ref RealRectData, new Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        CoreSizeCalcul(CoreRight(-1, ref RealRectData, new Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Up)
                {
                    // Up shortens and Down lengthens the box through the bottom edge. A horizontal
                    // line has no height, so the key is consumed with no effect.
                    if (RealRectData.Width == 0 && RealRectData.Height != 0)                           //Line 선이라면 
                    {
                        RefreshBeforePoint();
                        CoreSizeCalcul(CoreBottom(-1, ref RealRectData, new Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }
                    else
                    {
                        if (RealRectData.Height == 0 && RealRectData.Width != 0)                           //Line 선이라면 
                        {
                            e.Handled = true;
                            return;
                        }

                        RefreshBeforePoint();
                        CoreSizeCalcul(CoreBottom(-1, ref RealRectData, new Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Down)
                {
                    if (RealRectData.Width == 0 && RealRectData.Height != 0) //Line 선이라면 
                    {
                        RefreshBeforePoint();
                        CoreSizeCalcul(CoreBottom(1, ref RealRectData, new Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }
                    else
                    {
                        if (RealRectData.Height == 0 && RealRectData.Width != 0)                           //Line 선이라면 
                        {
                            e.Handled = true;
                            return;
                        }
                        RefreshBeforePoint();
                        CoreSizeCalcul(CoreBottom(1, ref RealRectData, new Size(MinSize, MinSize), true));
                        e.Handled = true;
                    }
                }
                // Pointer mode rebuilds its markers from the items' current points after a step,
                // because the old EllipseGeometry centres no longer match them.
                if (EditMode == EditModes.Pointer)
                {
                    if (e.Handled)
                    {
                        if (PointList.Children.Count != 0)
                            PointList.Children.Clear();

                        foreach (Point pt in (List<Point>)items[0].Points)
                        {
                            var ellispeGeometry = new EllipseGeometry();
                            ellispeGeometry.Center = new Point(pt.X, pt.Y);
                            PointList.Children.Add(ellispeGeometry);
                        }
                    }
                }
                // The commit is handed to BeginInvokeEx at ContextIdle priority instead of running
                // inside the key event. CoreChangeSize then resets RealRectData and
                // FirstRealRectData from the items' actual bounds.
                if (e.Handled)
                {
                    Action action = () =>
                    {
                        CoreChangeSize();
                    };

                    this.BeginInvokeEx(action, DispatcherPriority.ContextIdle, AggregateExceptionHandle.OnlyComplete);
                }
            }
            #endregion

            #region 			Alt 마커 움직이기			
            else if (Keyboard.Modifiers == ModifierKeys.Alt)
            {
                //alt 누른상태에서 화살표 키를 누를 때마다 size 변경
                if (e.SystemKey == Key.Right || e.SystemKey == Key.Down)
                {
                    // This branch requires Alt to be the only modifier. While Alt is held, WPF
                    // reports the arrow in e.SystemKey and sets e.Key to Key.System, which is why
                    // SystemKey is read. Lines, with either size 0, are left alone and the key is
                    // not marked handled.
                    if (RealRectData.Width == 0 || RealRectData.Height == 0)              //가로선 이나 세로선 이면 리턴한다.
                        return;

                    RefreshBeforePoint();

                    // Right and Down both grow the box by 1 in each direction and keep the
                    // top-left corner, so a 40 x 30 box becomes 41 x 31. An axis whose call
                    // returns null keeps NaN and is skipped by CoreSizeCalcul.
                    var Height_Info = CoreBottom(1, ref RealRectData, new Size(MinSize, MinSize), true);
                    var Width_Info = CoreRight(1, ref RealRectData, new Size(MinSize, MinSize), true);

                    double width_old = double.NaN;
                    double width_new = double.NaN;
                    double width_Old_XPos = double.NaN;
                    double width_New_XPos = double.NaN;

                    double height_old = double.NaN;
                    double height_new = double.NaN;
                    double height_Old_Ypos = double.NaN;
                    double height_New_Ypos = double.NaN;
                    if (Width_Info != null)
                    {
                        width_old = Width_Info.width_old;
                        width_new = Width_Info.width_new;
                        width_Old_XPos = Width_Info.width_Old_XPos;
                        width_New_XPos = Width_Info.width_New_XPos;
                    }
                    if (Height_Info != null)
                    {
                        height_old = Height_Info.height_old;
                        height_new = Height_Info.height_new;
                        height_Old_Ypos = Height_Info.height_Old_Ypos;
                        height_New_Ypos = Height_Info.height_New_Ypos;
                    }
                    CoreSizeCalcul(new CoreSizeInfo
                    {
                        Type = SizeType.WidthHeight,
                        width_old = width_old,
                        width_new = width_new,
                        width_Old_XPos = width_Old_XPos,
                        width_New_XPos = width_New_XPos,
                        height_old = height_old,
                        height_new = height_new,
                        height_Old_Ypos = height_Old_Ypos,
                        height_New_Ypos = height_New_Ypos,
                    });
                    e.Handled = true;
                }
                else if (e.SystemKey == Key.Left || e.SystemKey == Key.Up)
                {
                    if (RealRectData.Width == 0 || RealRectData.Height == 0)              //가로선이나 세로선이면 리턴
                        return;

                    RefreshBeforePoint();

                    // Left and Up shrink both sizes by 1, stopping at the MinSize floor. At the
                    // floor, the old and new values match, and CoreSizeCalcul leaves that axis
                    // alone.
                    var Height_Info = CoreBottom(-1, ref RealRectData, new Size(MinSize, MinSize), true);
                    var Width_Info = CoreRight(-1, ref RealRectData, new Size(MinSize, MinSize), true);
                    double width_old = double.NaN;
                    double width_new = double.NaN;
                    double width_Old_XPos = double.NaN;
                    double width_New_XPos = double.NaN;

                    double height_old = double.NaN;
                    double height_new = double.NaN;
                    double height_Old_Ypos = double.NaN;
                    double height_New_Ypos = double.NaN;
                    if (Width_Info != null)
                    {
                        width_old = Width_Info.width_old;
                        width_new = Width_Info.width_new;
                        width_Old_XPos = Width_Info.width_Old_XPos;
                        width_New_XPos = Width_Info.width_New_XPos;
                    }
                    if (Height_Info != null)
                    {
                        height_old = Height_Info.height_old;
                        height_new = Height_Info.height_new;
                        height_Old_Ypos = Height_Info.height_Old_Ypos;
                        height_New_Ypos = Height_Info.height_New_Ypos;
                    }
                    CoreSizeCalcul(new CoreSizeInfo
                    {
                        Type = SizeType.WidthHeight,
                        width_old = width_old,
                        width_new = width_new,
                        width_Old_XPos = width_Old_XPos,
                        width_New_XPos = width_New_XPos,
                        height_old = height_old,
                        height_new = height_new,
                        height_Old_Ypos = height_Old_Ypos,
                        height_New_Ypos = height_New_Ypos,
                    });
                    e.Handled = true;
                }
                // The same marker rebuild and deferred commit as in the Shift branch.
                if (EditMode == EditModes.Pointer)
                {
                    if (e.Handled)
                    {
                        //  기존의 Geometry Point 수정
                        if (PointList.Children.Count != 0)
                            PointList.Children.Clear();

                        foreach (Point pt in (List<Point>)items[0].Points)
                        {
                            var ellispeGeometry = new EllipseGeometry();
                            ellispeGeometry.Center = new Point(pt.X, pt.Y);
                            PointList.Children.Add(ellispeGeometry);
                        }
                    }
                }
                if (e.Handled)
                {
                    Action action = () =>
                    {
                        CoreChangeSize();
                    };

                    this.BeginInvokeEx(action, DispatcherPriority.ContextIdle, AggregateExceptionHandle.OnlyComplete);
                }
            }
            #endregion
            #region 			Ctrl 마커 움직이기			
            else if (Keyboard.IsKeyDown(Key.LeftCtrl) ||
                Keyboard.IsKeyDown(Key.RightCtrl))
            {
                // Ctrl steps move the whole selection by one unit through itemMoveDot. The bounds
                // test uses RealRectData, and a step that would cross the screen edge is swallowed
                // without moving. No CoreChangeSize is queued in this branch.
                if (e.Key == Key.Right)
                {
                    if (RealRectData.Right + 1 > Frmmain.ScreenSize.Width)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        // The same positive step point is used with Plus or Minus for opposite
                        // directions: (1, 0) with Plus for right and with Minus for left.
                        Frmmain.itemMoveDot(new Point(1, 0), PointCalcultypes.Plus);
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Left)
                {
                    if ((RealRectData.Left - 1) < 0)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        Frmmain.itemMoveDot(new Point(1, 0), PointCalcultypes.Minus);
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Up)
                {
                    if ((RealRectData.Top - 1) < 0)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        Frmmain.itemMoveDot(new Point(0, 1), PointCalcultypes.Minus);
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Down)
                {
                    if (RealRectData.Bottom + 1 > Frmmain.ScreenSize.Height)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        Frmmain.itemMoveDot(new Point(0, 1), PointCalcultypes.Plus);
                        e.Handled = true;
                    }
                }
            }
            #endregion
            #region 			Normal 이동
            else                //일반적인 도형 이동
            {
                // Plain arrows ask MoveShapeCore for a snapped target location in the key's
                // direction. If isSuccess comes back false, or the target would put the element
                // beyond the screen, the key is swallowed with no move.
                bool isSuccess = false;
                if (e.Key == Key.Right)     //방향키 오른쪽
                {
                    var rightpointdata = Frmmain.MoveShapeCore(AdornedElement, RealRectData.Location, RealRectData, PointCalcultypes.Snap, ref isSuccess, PointFunc.SizeChangeTypes.Right);
                    if (!isSuccess)
                    {
                        e.Handled = true;
                        return;
                    }
                    // The right-side bound uses the adorned element's desired width, not
                    // RealRectData.Width.
                    if (rightpointdata.X + AdornedElement.DesiredSize.Width > Frmmain.ScreenSize.Width)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        // The distance passed is the absolute difference between the target X and
                        // the current X, and Plus gives the direction. A current X of 40 and a
                        // target of 50 send a step of 10.
                        Frmmain.itemMoveDot(new Point(Math.Abs(rightpointdata.X - RealRectData.Location.X), 0), PointCalcultypes.Plus);
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Left)
                {
                    var leftpointdata = Frmmain.MoveShapeCore(AdornedElement, RealRectData.Location, RealRectData, PointCalcultypes.Snap, ref isSuccess, PointFunc.SizeChangeTypes.LEFT);
                    if (!isSuccess)
                    {
                        e.Handled = true;
                        return;
                    }
                    if (leftpointdata.X < 0)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        Frmmain.itemMoveDot(new Point(Math.Abs(RealRectData.Location.X - leftpointdata.X), 0), PointCalcultypes.Minus);
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Up)
                {
                    var uppointdata = Frmmain.MoveShapeCore(AdornedElement, RealRectData.Location, RealRectData, PointCalcultypes.Snap, ref isSuccess, PointFunc.SizeChangeTypes.TOP);
                    if (!isSuccess)
                    {
                        e.Handled = true;
                        return;
                    }
                    if ((uppointdata.Y < 0))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        Frmmain.itemMoveDot(new Point(0, Math.Abs(uppointdata.Y - RealRectData.Location.Y)), PointCalcultypes.Minus);
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Down)
                {
                    var downpointdata = Frmmain.MoveShapeCore(AdornedElement, RealRectData.Location, RealRectData, PointCalcultypes.Snap, ref isSuccess, PointFunc.SizeChangeTypes.Bottom);
                    if (!isSuccess)
                    {
                        e.Handled = true;
                        return;
                    }
                    if (downpointdata.Y + AdornedElement.DesiredSize.Height > Frmmain.ScreenSize.Height)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        RefreshBeforePoint();
                        Frmmain.itemMoveDot(new Point(0, Math.Abs(RealRectData.Location.Y - downpointdata.Y)), PointCalcultypes.Plus);
                        e.Handled = true;
                    }
                }
            }
            #endregion


		}

		/// <summary>
		/// Turns hit testing on or off for the whole adorner, so all handles and child visuals stop
		/// or resume taking mouse input together.
		/// </summary>
		public void ThumbIsHitTestVisible(Boolean IsHitTestVisible)
        {
            this.IsHitTestVisible = IsHitTestVisible;
        }

        /// <summary> 아이템의 변화사항 적용 </summary>        
        private void CoreChangeSize()
        {
            // Commits a finished resize. FireEventSizeChange hands the items to the owner, the
            // frame is then rebuilt from their bounding rectangle, and FirstRealRectData becomes
            // the baseline for the next edit.
            Frmmain.FireEventSizeChange(items);
            RealRectData = Frmmain.GetBoundingRectangle(items, true);
            FirstRealRectData = new Rect(RealRectData.X, RealRectData.Y, RealRectData.Width, RealRectData.Height);
            // Skipped after Dispose, because this method also runs deferred through the dispatcher
            // and can arrive after the adorner has been taken down. The rectangle's size, not the
            // adorner's RenderSize, is passed as the arrange size here.
            if (!isDisPose) ArrangeThumb(RealRectData.Size);
        }

        #endregion            
        /// <summary>
        /// Called at the end of a handle drag. With ImagePreview on, the items have already
        /// followed every step, so only the commit remains. With it off, the items are scaled once
        /// from FirstRealRectData to the final RealRectData. A null result means neither size
        /// changed; then no commit runs and isSizeChange stays true.
        /// </summary>
        private void cornerThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            if(Frmmain.CurrentOption.ImagePreview)
            {
                m_isSizeChange = false;
                CoreChangeSize();
            }
            else
            {
                // Example: a frame of 100 x 50 at (10, 10) dragged to 150 x 50 at (10, 10) gives a
                // width ratio of 1.5 and no height change, so only the horizontal half is applied.
                var coreinfo = new CoreSizeInfo
                {
                    Type = SizeType.WidthHeight,
                    width_old = FirstRealRectData.Width,
                    width_new = RealRectData.Width,
                    width_Old_XPos = FirstRealRectData.X,
                    width_New_XPos = RealRectData.X,
                    height_old = FirstRealRectData.Height,
                    height_new = RealRectData.Height,
                    height_Old_Ypos = FirstRealRectData.Y,
                    height_New_Ypos = RealRectData.Y,
                };

                var Info = CoreSizeCalcul(coreinfo);
                if (Info != null)
                {
                    m_isSizeChange = false;
                    Action action = () =>
                    {
                        this.CoreChangeSize();
                    };

                    // Unlike the key path, which uses BeginInvokeEx, this commit goes through
                    // InvokeEx at ContextIdle priority.
                    this.InvokeEx(action, DispatcherPriority.ContextIdle, AggregateExceptionHandle.OnlyComplete);
                }
            }
        }

        public bool isSizeChange { get { return m_isSizeChange; } }

        /// <summary>
        /// Shared by all eight handles: the items' before points are refreshed before the first
        /// DragDelta changes anything.
        /// </summary>
        private void bottomLeft_DragStarted(object sender, DragStartedEventArgs e)
        {
            RefreshBeforePoint();
        }

        /// <summary>
        /// Calls CoreBeforePointRefresh on every item, but only when ImagePreview is on. Drag
        /// starts and the Shift, Alt, Ctrl and plain-arrow steps all call this before they change
        /// anything.
        /// </summary>
        private void RefreshBeforePoint()
        {
            if (Frmmain.CurrentOption.ImagePreview)
            {
                foreach (var item in items) item.CoreBeforePointRefresh();
            }
        }

        #region VisualChildrenCount
        /// <summary>
        /// WPF walks the adorner's own children through this count and GetVisualChild. Without
        /// these overrides, the visuals in visualChildren would not be rendered or hit-tested.
        /// </summary>
        protected override int VisualChildrenCount
        {
            get
            {
                return visualChildren.Count;
            }
        }
        #endregion VisualChildrenCount

        /// <summary>
        /// Index order follows visualChildren, which also sets the drawing order: later children
        /// paint over earlier ones.
        /// </summary>
        protected override Visual GetVisualChild(int index)
        {
            return visualChildren[index];
        }
    }
}
