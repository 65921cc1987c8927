/*
 * Runs interactive shape insertion on the drawing canvas and direct insertion of ready-made items.
 * InsertPolygon arms an insert mode for one InsertType and one target ShapeEx. The mouse press,
 * drag, hover and release steps then feed the Preview methods, which build a per-type preview
 * geometry that TopPannel_LowPaint paints on the top panel. On release, PreviewitemUpset turns
 * that preview into a point list, initialises InsertItem with it, raises EventDrawItemNewAdd, and
 * leaves the mode through InsertCancel. The preview geometries are created once and reused across
 * inserts, and PreviewitemReset only empties the one matching the current InsertType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using static sydetro.iasm;
using sydetro.Type;
using sydetro.Wpf.Graph;

namespace sydetro.Wpf.Tool.BDEditor {
	public partial class MainDraw : UserControl {

		#region  +---------< 도형그리기 >----------+
		#region  <메서드>
		/// <summary>
		/// 도형 삽입작업 활성화
		/// ResultPolyType, ResultRadius, ResultAngle, ResultCount는 인서트타입이 폴리곤이 아닐경우 사용되지 않음.
		/// </summary>
		/// <param name="m_InsertType"></param>
		/// <param name="item"></param>
		/// <param name="m_ResultPolyType">0=pointdistance / 1=clickpoint</param>
		/// <param name="m_ResultRadius"></param>
		/// <param name="m_ResultAngle"></param>
		/// <param name="m_ResultCount"></param>
		public void InsertPolygon(InsertTypes m_InsertType,ShapeEx item,int m_ResultPolyType,double m_ResultRadius,float m_ResultAngle,int m_ResultCount) {
			// A read-only panel ignores the request and leaves every piece of insert state
			// untouched.
			if (isisPannelReadOnly) return;
			this._MouseDragMode = MouseDragModes.Normal; //먼저 해줌. maindraw_mousedown에서 _mousedragmodes가 selectdrag면 n번 아주 빠르게 입력됨
			// The reset must run before InsertType is overwritten, because it only clears the
			// preview of the current type; the preview left over from the previous insert type is
			// cleared here.
			PreviewitemReset();
			InsertType = m_InsertType;
			if (InsertItem != null) { InsertItem = null; }
			InsertItem = item;
			isInserting = true;
			// The top panel receives mouse input only while inserting; InsertCancel switches hit
			// testing back off.
			TopPannel.IsHitTestVisible = true;
			SelectAllNone(true);
			Cursor = Cursors.Cross;
			Focus();

			// These four values are read only by PreviewitemUpset, for a Polygon with
			// ResultPolyType 0, where the whole polygon is generated from them on a single click.
			ResultPolyType = m_ResultPolyType;
            ResultRadius = m_ResultRadius;
            ResultAngle = m_ResultAngle;
            ResultCount = m_ResultCount;
		}

		/// <summary>
		/// 도형 삽입작업 강제 취소
		/// </summary>
		public void InsertCancel() {
			// PreviewitemUpset ends every finished insert through this method, so the steps below
			// run after both completion and abandonment.
			Cursor = Cursors.Arrow;
			isInserting = false;
			TopPannel.IsHitTestVisible = false;
			PreviewitemReset();
			TopPannel.Refresh();
			// The callback gets 0 in both the completed and the cancelled case, so a handler
			// cannot tell the two apart from this argument.
			EventitemaddComplateOrCancel?.Invoke(0);
		}

		/// <summary>
		/// 아이템을 강제 추가
		/// </summary>
		/// <param name="items"></param>
		public void InsertItemAdd(List<ShapeEx> items,bool isSelected = false,bool isEvent = true,int AddIndex = -1) {
			// Null entries are skipped here but still appear in the list handed to
			// EventDrawItemAdd.
			for (int a = 0; a < items.Count;a++) {
				if (items[a] == null) continue;

				// Each item forwards its own move notifications to this control's EventMoveChange,
				// replacing any handler it already had.
				items[a].EventMoveChanged = (f) => {
					EventMoveChange?.Invoke(f) ;
				};
				// Position and size come entirely from ShapeExRenderSize, so that value must
				// already be computed before the item is added.
				Canvas.SetLeft(items[a],items[a].ShapeExRenderSize.Left);
				Canvas.SetTop(items[a],items[a].ShapeExRenderSize.Top);
				items[a].Width = items[a].ShapeExRenderSize.Width;
				items[a].Height = items[a].ShapeExRenderSize.Height;

				if (isSelected) {						
					items[a].IsSelected = isSelected;
					// Added items join the existing selection, because SelectedItem is not cleared
					// first, and isSelectMode is only ever set here, never cleared.
					isSelectMode = isSelected;
					SelectedItem.Add(items[a]);
				}
				if (AddIndex == -1) {
					DrawPannel.Children.Add(items[a]);
				} else {
					// The post-increment keeps list order: with AddIndex 2, three items land at
					// children 2, 3 and 4. Skipped nulls do not consume an index.
					DrawPannel.Children.Insert(AddIndex++,items[a]);
				}
				
			}
			// The selection rectangle is recomputed whenever anything is selected, including items
			// that were selected before this call.
			if (SelectedItem.Count != 0) CoreSelectedRectSizeRefresh(this.SelectedItem);

			if (isEvent) {
				// The notification is posted at ContextIdle priority, so handlers run after the
				// current input and layout work rather than inside this call.
				this.BeginInvokeEx(() => {
					if (EventDrawItemAdd != null) EventDrawItemAdd.Invoke(items);
				}, System.Windows.Threading.DispatcherPriority.ContextIdle);
			}
		}
		#endregion
		#region  <draw meth>
		private void TopPannel_LowPaint(ImageCanvas.DrawOnRender e) {
			// A preview appears only while an insert is armed and no other drag mode is active.
			if (_MouseDragMode != MouseDragModes.Normal || !isInserting) return;

			switch (InsertType) {
				case InsertTypes.Line:
					e.gr.DrawGeometry(null,new Pen(PreviewitemColor,1.5),PreviewLineGeo);
					break;
				case InsertTypes.MultiLine:
					e.gr.DrawGeometry(null,new Pen(PreviewitemColor,1.5),Preview_MultiLineGeometry);
					break;
				case InsertTypes.Rectangle:
					e.gr.DrawGeometry(null,new Pen(PreviewitemColor,1.5),PreviewRectangleGeo);
					break;
				case InsertTypes.RoundRect:
					e.gr.DrawGeometry(null,new Pen(PreviewitemColor,1.5),Preview_RoundRectGeo);
					break;
				case InsertTypes.Circle:
					e.gr.DrawGeometry(null,new Pen(PreviewitemColor,1.5),PreviewCircleGeo);
					break;
				case InsertTypes.Polygon:
					e.gr.DrawGeometry(null,new Pen(PreviewitemColor,1.5),Preview_PolygonGeometry);
					break;
				case InsertTypes.Arc:
					// Arc, Chord and Fan previews are rebuilt on every paint from their rect with
					// fixed angles 90 and 340 counterclockwise. The created item keeps only the
					// rect's two corners.
					e.gr.DrawGeometry(null,new Pen(PreviewitemColor,1.5),
					                    ixsaFen.Geometry.DrawArcShape(Preview_ArcRect,90,340,EllipseDirection.Counterclockwise));
					break;
				case InsertTypes.Chord:
					e.gr.DrawGeometry(null,new Pen(PreviewitemColor,1.5),
					                    ixsaFen.Geometry.DrawChordShape(Preview_ChordRect,90,340,EllipseDirection.Counterclockwise));
					break;
				case InsertTypes.Fan:
					e.gr.DrawGeometry(null,new Pen(PreviewitemColor,1.5),
					                    ixsaFen.Geometry.DrawFanShape(Preview_FanRect,90,340,EllipseDirection.Counterclockwise));
					break;
				case InsertTypes.Custom:
					// Custom inserts draw their own preview through the event, using the live
					// CurrentRect and the drawing context.
					EventCustomDrawing?.Invoke(InsertItem,CurrentRect,e.gr);
					break;
			}
		}
		/// <summary>
		/// On mouse press, each type lazily creates its preview geometry once and then re-anchors
		/// it at insertStartPoint.
		/// </summary>
		private void PreviewitemDownSet() {
			switch (InsertType) {
				case InsertTypes.Line:
					if (PreviewLineGeo == null) {
						PreviewLineGeo = new LineGeometry();
						PreviewLineGeo.EndPoint = new Point(double.NaN,double.NaN); //그려줄 필요없으니까. maindraw_lowpaint
					}
					PreviewLineGeo.StartPoint = insertStartPoint;
					break;
				case InsertTypes.MultiLine:
					if (Preview_MultiLineGeometry == null) {
						Preview_MultiLineGeometry = new PathGeometry();
						Preview_MultiLineSegMent = new PolyLineSegment();
						Preview_MultiLineSegMent.IsSmoothJoin = true;
						Preview_MultiLineSegMent.IsStroked = true;
						Preview_MultiLineFigure = new PathFigure();
						Preview_MultiLineFigure.Segments.Add(Preview_MultiLineSegMent);
						Preview_MultiLineGeometry.Figures.Add(Preview_MultiLineFigure);
					}

					// The first press of a multi-line also sets the figure start. Every press
					// appends a point that later hover and release steps overwrite, so each click
					// nets exactly one vertex.
					if (Preview_MultiLineSegMent.Points.Count == 0)
						Preview_MultiLineFigure.StartPoint = insertStartPoint;
					Preview_MultiLineSegMent.Points.Add(insertStartPoint);
					break;
				case InsertTypes.Rectangle:
					if (PreviewRectangleGeo == null) {
						PreviewRectangleGeo = new RectangleGeometry();
						PreviewRectangleGeo.Rect = new Rect(0,0,0,0);
					}

					// A zero-size rect at the press point makes a press without a drag preview
					// nothing larger than a point.
					PreviewRectangleGeo.Rect = new Rect(insertStartPoint,insertStartPoint);
					break;
				case InsertTypes.RoundRect:
					if (Preview_RoundRectGeo == null) {
						Preview_RoundRectGeo = new RectangleGeometry();
						Preview_RoundRectGeo.Rect = new Rect(0,0,0,0);
					}
					Preview_RoundRectGeo.Rect = new Rect(insertStartPoint,insertStartPoint);
					break;
				case InsertTypes.Circle:
					if (PreviewCircleGeo == null)
						PreviewCircleGeo = new EllipseGeometry();

					PreviewCircleGeo.Center = insertStartPoint;
					PreviewCircleGeo.RadiusX = PreviewCircleGeo.RadiusY = 0;
					break;
				case InsertTypes.Polygon:
					if (Preview_PolygonGeometry == null) {
						Preview_PolygonGeometry = new PathGeometry();
						Preview_PolygonSegMent = new PolyLineSegment();
						Preview_PolygonSegMent.IsSmoothJoin = true;
						Preview_PolygonSegMent.IsStroked = true;
						Preview_PolygonFigure = new PathFigure();
						Preview_PolygonFigure.Segments.Add(Preview_PolygonSegMent);
						// Closing the figure makes the preview join the last vertex back to the
						// first. Only the outline is painted, because TopPannel_LowPaint passes a
						// null brush.
						Preview_PolygonFigure.IsFilled = true; 
						Preview_PolygonFigure.IsClosed = true;
						Preview_PolygonGeometry.Figures.Add(Preview_PolygonFigure);
					}

					if (Preview_PolygonSegMent.Points.Count == 0)
						Preview_PolygonFigure.StartPoint = insertStartPoint;
					Preview_PolygonSegMent.Points.Add(insertStartPoint);
					break;
				case InsertTypes.Arc:
					// Arc, Chord and Fan need nothing on press; their rects are set only while
					// dragging.
					break;
				case InsertTypes.Chord:
					break;
				case InsertTypes.Fan:
					break;
				case InsertTypes.Custom:
					EventCustomMouseDown?.Invoke(InsertItem,insertStartPoint);
					break;
			}
		}
		/// <summary>
		/// Runs while dragging with the button held, and updates the preview from CurrentPosition
		/// or CurrentRect.
		/// </summary>
		private void PreviewitemMouseDownMoveSet() {

			switch (InsertType) {
				case InsertTypes.Line:
					if (PreviewLineGeo == null) return;
					// The constrained path applies only when Shift is the sole modifier, because
					// Modifiers is compared for equality. The point then passes through
					// LineFunc_VerHoriPoint and CheckPannelMouseOutLine.
					if (Keyboard.Modifiers == ModifierKeys.Shift) {
						PreviewLineGeo.EndPoint = CheckPannelMouseOutLine(insertStartPoint.LineFunc_VerHoriPoint(CurrentPosition));
					} else {
						PreviewLineGeo.EndPoint = CurrentPosition;
					}
					break;
				case InsertTypes.MultiLine:
					break;
				case InsertTypes.Rectangle:
					if (PreviewRectangleGeo == null) return;
					PreviewRectangleGeo.Rect = CurrentRect;
					break;
				case InsertTypes.RoundRect:
					if (Preview_RoundRectGeo == null) return;
					Preview_RoundRectGeo.Rect = CurrentRect;
					// Corner radius is half of the smaller half-side. For a 200×80 rect: g =
					// min(100, 40) = 40 and h = 40 / 100 × 50 = 20.
					double g = Math.Min(Preview_RoundRectGeo.Rect.Width / 2,Preview_RoundRectGeo.Rect.Height / 2);
					double h = (Math.Abs(g) / 100) * 50;
					Preview_RoundRectGeo.RadiusX = Preview_RoundRectGeo.RadiusY = h;
					break;
				case InsertTypes.Circle:
					if (PreviewCircleGeo == null) return;
					Rect r = CurrentRect;
					// The circle is inscribed in CurrentRect: a 100×60 rect at (10, 20) gives
					// centre (60, 50) and radii 50 and 30.
					PreviewCircleGeo.Center = new Point(r.Left + r.Width / 2,r.Top + r.Height / 2);
					PreviewCircleGeo.RadiusX = r.Width / 2;
					PreviewCircleGeo.RadiusY = r.Height / 2;
					break;
				case InsertTypes.Polygon:
					break;
				case InsertTypes.Arc:
					Preview_ArcRect = CurrentRect;
					break;
				case InsertTypes.Chord:
					Preview_ChordRect = CurrentRect;
					break;
				case InsertTypes.Fan:
					Preview_FanRect = CurrentRect;
					break;
				case InsertTypes.Custom:
					EventCustomMouseMove?.Invoke(InsertItem,CurrentRect);
					break;
			}
		}
		/// <summary>
		/// Runs on hover between clicks, so the last vertex of a multi-line or polygon follows the
		/// pointer as a rubber band.
		/// </summary>
		private void PreviewitemMouseMoveSet() {
			switch (InsertType) {
				case InsertTypes.Line:
					break;
				case InsertTypes.MultiLine:
					if (Preview_MultiLineSegMent != null) {
						if (Preview_MultiLineSegMent.Points.Count != 0) {
							if (Keyboard.Modifiers == ModifierKeys.Shift) {
								if (Preview_MultiLineSegMent.Points.Count >= 2) {
									// With Shift and at least two points, the moving vertex is
									// constrained relative to the previous vertex. With one point,
									// it is constrained relative to insertStartPoint.
									Preview_MultiLineSegMent.Points[Preview_MultiLineSegMent.Points.Count - 1] = CheckPannelMouseOutLine(Preview_MultiLineSegMent.Points[Preview_MultiLineSegMent.Points.Count - 2].LineFunc_VerHoriPoint(CurrentPosition));
								} else if (Preview_MultiLineSegMent.Points.Count == 1) {
									Preview_MultiLineSegMent.Points[Preview_MultiLineSegMent.Points.Count - 1] = CheckPannelMouseOutLine(insertStartPoint.LineFunc_VerHoriPoint(CurrentPosition));
								}
							} else {
								Preview_MultiLineSegMent.Points[Preview_MultiLineSegMent.Points.Count - 1] = CurrentPosition;
							}
						}
					}
					break;
				case InsertTypes.Rectangle:
					break;
				case InsertTypes.RoundRect:
					break;
				case InsertTypes.Circle:
					break;
				case InsertTypes.Polygon:
					if (Preview_PolygonSegMent != null) {
						if (Preview_PolygonSegMent.Points.Count != 0) {
							if (Keyboard.Modifiers == ModifierKeys.Shift) {
								if (Preview_PolygonSegMent.Points.Count >= 2) {
									Preview_PolygonSegMent.Points[Preview_PolygonSegMent.Points.Count - 1] = CheckPannelMouseOutLine(Preview_PolygonSegMent.Points[Preview_PolygonSegMent.Points.Count - 2].LineFunc_VerHoriPoint(CurrentPosition));
								} else if (Preview_PolygonSegMent.Points.Count == 1) {
									Preview_PolygonSegMent.Points[Preview_PolygonSegMent.Points.Count - 1] = CheckPannelMouseOutLine(insertStartPoint.LineFunc_VerHoriPoint(CurrentPosition));
								}
							} else {
								Preview_PolygonSegMent.Points[Preview_PolygonSegMent.Points.Count - 1] = CurrentPosition;
							}
						}
					}
					break;
				case InsertTypes.Arc:
					break;
				case InsertTypes.Chord:
					break;
				case InsertTypes.Fan:
					break;
				case InsertTypes.Custom:
					break;
			}
		}
		/// <summary>
		/// A left release adds a vertex to a multi-line or polygon, or finishes any other type. Any
		/// other button finishes a multi-line or polygon from the points collected so far.
		/// </summary>
		private void PreviewitemUpset(bool LeftButton,MouseButtonEventArgs e) {
			if (LeftButton) {
				if (InsertType == InsertTypes.MultiLine) {
					// Replaces the rubber-band vertex with the exact release position and
					// repaints.
					if (Preview_MultiLineSegMent.Points.Count != 0) Preview_MultiLineSegMent.Points.RemoveAt(Preview_MultiLineSegMent.Points.Count - 1);
					Preview_MultiLineSegMent.Points.Add(e.GetPosition(TopPannel));
					TopPannel.Refresh();
				} else if (InsertType == InsertTypes.Polygon) {
					// Type 0 builds the whole polygon at once from ResultCount, ResultRadius and
					// ResultAngle around the press point. Otherwise vertices are collected click
					// by click.
					if (ResultPolyType == 0) {
						ShapeEx item_ = InsertItem;
						item_.DrawType = InsertType;
						HwCommList<Point> NewPoint = CalculateVertices(ResultCount, ResultRadius, ResultAngle,insertStartPoint);
						if (NewPoint.Count > 1) {
							Rect r = NewPoint.Point_RectPointofRange();
							// If all vertices fit within 3 units, the last one is shifted by the
							// snap size so the item keeps a non-zero extent.
							if (r.Width < 3 && r.Height < 3) {	//0.0 0.0
								NewPoint[NewPoint.Count - 1] += new Vector(SnapSizeWidth,SnapSizeHeight);
							}
							item_.InitPointItem(NewPoint,GroupTypes.item,true,true);
							item_.Frmmain = this;
							this.EventDrawItemNewAdd?.Invoke(item_);
						}
						// The insert ends even when fewer than two vertices were produced and no
						// item was raised.
						InsertCancel();
					} else {
						if (Preview_PolygonSegMent.Points.Count != 0) Preview_PolygonSegMent.Points.RemoveAt(Preview_PolygonSegMent.Points.Count - 1);
						Preview_PolygonSegMent.Points.Add(e.GetPosition(TopPannel));
						TopPannel.Refresh();
					}
				} else {
					// Holding Shift forces a square whose side is the horizontal distance: a press
					// at (10, 10) and position (40, 90) give a 30×30 rect at (10, 10). Line,
					// Rectangle and RoundRect build their points from their own preview geometry
					// instead, so only the other types use this rect.
					if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)) {
						double pp = Math.Abs(insertStartPoint.X - CurrentPosition.X);
						CurrentRect = new Rect(insertStartPoint,new Size(pp,pp));
					} else {
						CurrentRect = new Rect(insertStartPoint,CurrentPosition);
					}
					ShapeEx item_ = InsertItem;
					item_.DrawType = InsertType;
					HwCommList<Point> NewPoint = new HwCommList<Point>();
					bool exit = false;
					switch (InsertType) {
						case InsertTypes.Line:
							if (PreviewLineGeo == null) {
								exit = true;
								break;
							}
							// A NaN end point means the line was never dragged, so the current
							// position is used instead.
							if (ExtensionObject.isNaNOrInfinity(PreviewLineGeo.EndPoint.X) || ExtensionObject.isNaNOrInfinity(PreviewLineGeo.EndPoint.Y)) {
								PreviewLineGeo.EndPoint = CurrentPosition;
							}

							Rect r = MathEx.Point_RectPointofRange(new Point[] { PreviewLineGeo.StartPoint,PreviewLineGeo.EndPoint });
							// A press at (5, 5) and release at (6, 7) give a 1×2 range, below 3 in
							// both directions, so the line becomes the start point plus one snap
							// step.
							if (r.Width < 3 && r.Height < 3) {       //0.0 0.0
								NewPoint.Add(PreviewLineGeo.StartPoint);
								NewPoint.Add(PreviewLineGeo.StartPoint + new Vector(SnapSizeWidth,SnapSizeHeight));
							} else {
								NewPoint.Add(PreviewLineGeo.StartPoint);
								NewPoint.Add(PreviewLineGeo.EndPoint);
							}
							break;
						case InsertTypes.Rectangle:
							if (PreviewRectangleGeo == null) {
								exit = true;
								break;
							}
							// An all-zero rect is the reset state and means no drag updated the
							// preview, so CurrentRect is used instead.
							if (PreviewRectangleGeo.Rect.Width == 0 && PreviewRectangleGeo.Rect.Height == 0 && PreviewRectangleGeo.Rect.X == 0 && PreviewRectangleGeo.Rect.Y == 0) {
								PreviewRectangleGeo.Rect = CurrentRect;
							}
							if (PreviewRectangleGeo.Rect.Width < 3 && PreviewRectangleGeo.Rect.Height < 3) {
								NewPoint.Add(PreviewRectangleGeo.Rect.TopLeft);
								NewPoint.Add(PreviewRectangleGeo.Rect.TopLeft + new Vector(SnapSizeWidth,SnapSizeHeight));
							} else {
								NewPoint.Add(PreviewRectangleGeo.Rect.TopLeft);
								NewPoint.Add(PreviewRectangleGeo.Rect.BottomRight);
							}
							break;
						case InsertTypes.RoundRect:
							if (Preview_RoundRectGeo == null) {
								exit = true;
								break;
							}
							if (Preview_RoundRectGeo.Rect.Width < 3 && Preview_RoundRectGeo.Rect.Height < 3) {
								NewPoint.Add(Preview_RoundRectGeo.Rect.TopLeft);
								NewPoint.Add(Preview_RoundRectGeo.Rect.TopLeft + new Vector(SnapSizeWidth,SnapSizeHeight));
							} else {
								NewPoint.Add(Preview_RoundRectGeo.Rect.TopLeft);
								NewPoint.Add(Preview_RoundRectGeo.Rect.BottomRight);
							}
							break;
						case InsertTypes.Circle:
						case InsertTypes.Custom:
							// An all-zero CurrentRect is what PreviewitemReset leaves, so no item
							// is created.
							if (CurrentRect.X == 0 && CurrentRect.Y == 0 && CurrentRect.Height == 0 && CurrentRect.Width == 0) {
								exit = true;
								break;
							}
							if (CurrentRect.Width < 3 && CurrentRect.Height < 3) {
								NewPoint.Add(CurrentRect.TopLeft);
								NewPoint.Add(CurrentRect.TopLeft + new Vector(SnapSizeWidth,SnapSizeHeight));
							} else {
								NewPoint.Add(CurrentRect.TopLeft);
								NewPoint.Add(CurrentRect.BottomRight);
							}
							break;
						case InsertTypes.Arc:
							Preview_ArcRect = CurrentRect;
							if (Preview_ArcRect.Width < 3 && Preview_ArcRect.Height < 3) {
								NewPoint.Add(Preview_ArcRect.TopLeft);
								NewPoint.Add(Preview_ArcRect.TopLeft + new Vector(SnapSizeWidth,SnapSizeHeight));
							} else {
								NewPoint.Add(Preview_ArcRect.TopLeft);
								NewPoint.Add(Preview_ArcRect.BottomRight);
							}
							break;
						case InsertTypes.Chord:
							Preview_ChordRect = CurrentRect;
							if (Preview_ChordRect.Width < 3 && Preview_ChordRect.Height < 3) {
								NewPoint.Add(Preview_ChordRect.TopLeft);
								NewPoint.Add(Preview_ChordRect.TopLeft + new Vector(SnapSizeWidth,SnapSizeHeight));
							} else {
								NewPoint.Add(Preview_ChordRect.TopLeft);
								NewPoint.Add(Preview_ChordRect.BottomRight);
							}
							break;
						case InsertTypes.Fan:
							Preview_FanRect = CurrentRect;
							if (Preview_FanRect.Width < 3 && Preview_FanRect.Height < 3) {
								NewPoint.Add(Preview_FanRect.TopLeft);
								NewPoint.Add(Preview_FanRect.TopLeft + new Vector(SnapSizeWidth,SnapSizeHeight));
							} else {
								NewPoint.Add(Preview_FanRect.TopLeft);
								NewPoint.Add(Preview_FanRect.BottomRight);
							}

							break;
					}

					// For every type except Circle and Custom with an untouched rect, the two
					// points initialise the item, which is then bound to this control and
					// announced.
					if (!exit) {
						item_.InitPointItem(NewPoint,GroupTypes.item,true,true);
						item_.Frmmain = this;
						this.EventDrawItemNewAdd?.Invoke(item_);
					}
					InsertCancel();
				}
			} else {
				// A non-left release yields points only for a multi-line or polygon. Any other
				// type falls through with an empty list and just cancels.
				ShapeEx item_ = InsertItem;
				item_.DrawType = InsertType;
				HwCommList<Point> NewPoint = new HwCommList<Point>();
				switch (InsertType) {
					case InsertTypes.MultiLine:
						if (Preview_MultiLineFigure != null) NewPoint = MultiLineOrPolygonGetPoint(Preview_MultiLineFigure);
						break;
					case InsertTypes.Polygon:
						if (Preview_PolygonFigure != null) NewPoint = MultiLineOrPolygonGetPoint(Preview_PolygonFigure);
						break;
				}

				// At least two vertices are needed. A cluster within 3 units gets the same
				// snap-size nudge on its last point.
				if (NewPoint.Count > 1) {
					Rect r = NewPoint.Point_RectPointofRange();
					if (r.Width < 3 && r.Height < 3) {
						NewPoint[NewPoint.Count - 1] += new Vector(SnapSizeWidth,SnapSizeHeight);
					}
					item_.InitPointItem(NewPoint,GroupTypes.item,true,true);
					item_.Frmmain = this;
					this.EventDrawItemNewAdd?.Invoke(item_);
				}
				InsertCancel();
			}
		}

		/// <summary>
		/// Clears only the preview of the current InsertType. The geometry objects themselves are
		/// kept for reuse.
		/// </summary>
		private void PreviewitemReset() {
			switch (InsertType) {
				case InsertTypes.Line:
					if (PreviewLineGeo != null) {
						// The NaN end hides the line preview and tells PreviewitemUpset that no
						// drag has happened yet.
						PreviewLineGeo.EndPoint = new Point(double.NaN,double.NaN);
					}
					break;
				case InsertTypes.MultiLine:
					if (Preview_MultiLineSegMent != null) {
						if (Preview_MultiLineSegMent.Points.Count != 0) Preview_MultiLineSegMent.Points.Clear();
						Preview_MultiLineFigure.StartPoint = new Point(0,0);
					}
					break;
				case InsertTypes.Rectangle:
					if (PreviewRectangleGeo != null) PreviewRectangleGeo.Rect = new Rect(0,0,0,0);
					break;
				case InsertTypes.RoundRect:
					if (Preview_RoundRectGeo != null) Preview_RoundRectGeo.Rect = new Rect(0,0,0,0);
					break;
				case InsertTypes.Circle:
					// Circle and Custom have no geometry of their own, so CurrentRect is zeroed
					// instead. PreviewitemUpset treats that all-zero rect as nothing drawn.
					CurrentRect = new Rect(0,0,0,0);
					break;
				case InsertTypes.Polygon:
					if (Preview_PolygonSegMent != null) {
						if (Preview_PolygonSegMent.Points.Count != 0) Preview_PolygonSegMent.Points.Clear();
					}
					break;
				case InsertTypes.Arc:
					Preview_ArcRect = new Rect(0,0,0,0);
					break;
				case InsertTypes.Chord:
					Preview_ChordRect = new Rect(0,0,0,0);
					break;
				case InsertTypes.Fan:
					Preview_FanRect = new Rect(0,0,0,0);
					break;
				case InsertTypes.Custom:
					CurrentRect = new Rect(0,0,0,0);
					break;
			}
		}
		#endregion
		#endregion
    }
}
