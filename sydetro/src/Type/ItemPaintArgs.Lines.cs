using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using Pen = System.Drawing.Pen;
using Brush = System.Drawing.Brush;
using Point = System.Windows.Point;

namespace sydetro.Type
{
	/// <summary>
	/// -----------------------------------------------------------------
	/// <para class="title">[ItemPaintArgs] 그림 배경(BD Editor, IASM Scope, etc...) : 1. 기본 그리기 함수들</para>
	/// -----------------------------------------------------------------
	/// <para class="info">- Winform을 통해서 Repaint될 경우 GDI+를 Draw, Wpf을 통해서 Redraw는 WPF을 Draw된다.</para>
	/// <para class="info">- Draw되는 모든 Line Data에 대해서 영역 밖의 Data는 Clip된다.(좌표 변환 시, 화면 밖의 너무 큰 좌표는 에러를 출력한다.)</para>
	/// <para class="info">- MX,MY : MATH 좌표계에 대해서 변환하는 함수들이다.(BD Editor 좌표계로 변환, 원점 보정)</para>
	/// <para class="info">- Trans_MathToSource : MX, BD Editor 좌표계에 대해서 화면상의 물리적 좌표계로 변환한다.(줌 포함)</para>
	/// -----------------------------------------------------------------
	/// </summary>
	///
	public partial class ItemPaintArgs : EventArgs
	{
		#region [Becnhmark - FillFan - Ok]
		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="info">- 부채꼴 그리기</para>
		/// </summary>
		/// <param name="brush">채울 색상</param>
		/// <param name="rect">부채꼴 그림이 들어갈 영역</param>
		/// <param name="startAngle">부채꼴의 시작 각도(0~360)</param>
		/// <param name="endAngle">부채꼴의 끝 각도(0~360)</param>
		public DrawResult FillFan(Brush brush, Rect rect, float startAngle, float endAngle)
		{
			// The result is returned even when the fan is skipped or drawing fails. GeoData is set
			// only on the WPF path, so GDI+ callers always get it empty.
			DrawResult drawResult = new DrawResult();
			try
			{
				// The rect is moved by the chart rectangle's top-left corner and scaled by the X
				// and Y zoom. The visibility test and both drawing paths use this screen-space
				// rect.
				Rect drawRect = AddPointAndZoomSize(rect, gData.Rectangle.Left, gData.Rectangle.Top, gData.ZoomX, gData.ZoomY);
				if (CheckVisibleScreenLine)
				{
					// This check runs only when CheckVisibleScreenLine is set. Without it,
					// off-screen fans are still built and drawn.
					if (!isVisibleScreenRect(drawRect)) return drawResult;
				}
				if (gr != null)
				{
					// Both paths build the fan counterclockwise from startAngle to endAngle. Keep
					// the direction the same in WPF and GDI+ so both render the same slice.
					var pathGeometry = Geometry_FanShape(drawRect, startAngle, endAngle, EllipseDirection.Counterclockwise);

					// The fan is drawn by clipping to the fan geometry and then filling the whole
					// bounding rect. The Pop must stay paired with this PushClip, or later drawing
					// on gr stays clipped to the fan.
					gr.PushClip(pathGeometry);
					gr.DrawRectangle(TransWPFBrush(brush), null, drawRect);
					gr.Pop();

					drawResult.GeoData = pathGeometry;
				}
				else
				{
					//GDI+ 방식
					RectangleF tmprect = drawRect.ToRectangleF();

					// GDI+ fills the fan path directly instead of clipping, so the two paths reach
					// the same shape by different means.
					System.Drawing.Drawing2D.GraphicsPath graphicPath = GraphicsPath_FanShape(drawRect, startAngle, endAngle, EllipseDirection.Counterclockwise);

					// A null brush draws nothing on GDI+. The WPF path above still calls
					// DrawRectangle with the converted brush.
					if (brush != null)
					{
						// This is an exact type match, so only a TextureBrush goes to the image
						// fill that takes the fan path as its shape.
						if (brush.GetType() == typeof(TextureBrush))
						{
							CoreFILLImage((TextureBrush)brush, drawRect, FILLImageType.Custom, graphicPath);
						}
						else
						{
							// tmprect is passed by ref, so the converted brush can be laid out
							// against the fan's bounds.
							Brush gdiBrush = TransGDIBrush(brush, ref tmprect);
							g.FillPath(gdiBrush, graphicPath);
							// The converted brush is released here. The caller's brush is never
							// disposed.
							BrushDispose(gdiBrush);
						}
					}
				}
			}
			catch (Exception ex) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex); }

			return drawResult;
		}
		#endregion
		#region [Becnhmark - DrawLine - Ok]
		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="info">- 줌포함한 DrawLine 좌표계 정수의 2a%3 = pen.width/2 바로 그리기</para>
		/// </summary>
		/// <param name="pen">선</param>
		/// <param name="x1">(x1, y1)에서</param>
		/// <param name="y1">(x1, y1)에서</param>
		/// <param name="x2">(x2, y2)까지 선을 그린다.</param>
		/// <param name="y2">(x2, y2)까지 선을 그린다.</param>
		public void DrawLine(Pen pen, double x1, double y1, double x2, double y2, bool isDirect = false)
		{
			// This overload only packs the four doubles into points. Zoom and offset are applied
			// in the point overload unless isDirect is set.
			DrawLine(pen, new System.Windows.Point(x1, y1), new System.Windows.Point(x2, y2), isDirect);
		}

		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="detail">줌포함한 DrawLine 좌표계 정수의 2a%3 = pen.width/2 바로 그리기</para>
		/// </summary>
		/// <param name="pen">선</param>
		/// <param name="pt1">(x1, y1)에서</param>
		/// <param name="pt2">(x2, y2)까지 선을 그린다.</param>
		public void DrawLine(Pen pen, System.Drawing.PointF pt1, System.Drawing.PointF pt2, bool isDirect = false)
		{
			DrawLine(pen, pt1.ToPointF(1, 1), pt2.ToPointF(1, 1), isDirect);
		}

		/// <summary>
		/// <para class="info">- Repaint, Redraw 공용 사용</para>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="detail">이중 Rendering 방식</para>
		/// </summary>
		/// <param name="pen">선</param>
		/// <param name="pt1">(x1, y1)에서</param>
		/// <param name="pt2">(x2, y2)까지 선을 그린다.</param>
		public void DrawLine(Pen pen, System.Windows.Point pt1, System.Windows.Point pt2, bool isDirect = false)
		{
			// A null pen returns before any conversion, with nothing drawn.
			if (pen == null) return;

			try
			{
				System.Windows.Point drawRect_pt1;
				System.Windows.Point drawRect_pt2;

				// With isDirect the points are already screen pixels and skip the offset and zoom.
				// DrawLineDirect relies on this.
				if (isDirect)
				{
					drawRect_pt1 = pt1;
					drawRect_pt2 = pt2;
				}
				else
				{
					drawRect_pt1 = AddPointAndZoomSize(pt1, gData);
					drawRect_pt2 = AddPointAndZoomSize(pt2, gData);
				}

				//화면 밖 정보에 대한 재계산은 에러가 남!!
				if (drawRect_pt1.isNaNOrInfinity() || drawRect_pt2.isNaNOrInfinity()) return;

				if (CheckVisibleScreenLine)
				{
					if (!isVisibleScreenLine(drawRect_pt1, drawRect_pt2)) return;
				}

				if (gr != null)
				{
					System.Windows.Media.Pen wpfpen = pen.ToMediaPen();
					DrawingGroup drawingGroup = new DrawingGroup();
					using (DrawingContext dc = drawingGroup.Open())
					{
						// The guidelines are set half a pen width past each end. They snap the
						// stroke to device pixels, so a 1 px pen lands on one pixel column instead
						// of smearing over two. For example, a 2 px pen at X 10 gets a guideline
						// at 11.
						double pt = wpfpen.Thickness / 2.0;
						GuidelineSet guidelineSet = new GuidelineSet();
						guidelineSet.GuidelinesX.Add(drawRect_pt1.X + pt);
						guidelineSet.GuidelinesX.Add(drawRect_pt2.X + pt);
						guidelineSet.GuidelinesY.Add(drawRect_pt1.Y + pt);
						guidelineSet.GuidelinesY.Add(drawRect_pt2.Y + pt);
						dc.PushGuidelineSet(guidelineSet);

						System.Windows.Media.LineGeometry figure = new System.Windows.Media.LineGeometry();
						figure.StartPoint = drawRect_pt1;
						figure.EndPoint = drawRect_pt2;
						dc.DrawGeometry(null, wpfpen, figure);
						dc.Close();
					}
					// The line is drawn into its own DrawingGroup so the guideline set applies
					// only to this line and is closed with the group.
					gr.DrawDrawing(drawingGroup);
				}
				else
				{
					// isAntiAlias is the inverse of the editor flag. When it is true, the graphics
					// state is saved and smoothing is set to Default for this one call, then
					// restored. Keep the reset paired with the save.
					bool isAntiAlias = !Var.isBDEditorAntiAlias;
					if (isAntiAlias)
					{
						Var.RenderTempData(g);
						g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
					}
					g.DrawLine(pen, drawRect_pt1.ToPointF(), drawRect_pt2.ToPointF());
					if (isAntiAlias) Var.RenderTempResetData(g);
				}
			}
			catch (Exception ex) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex); }
		}

		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="info">- 줌포함한 DrawLine 좌표계 정수의 2a%3 = pen.width/2 바로 그리기</para>
		/// </summary>
		public void DrawLine(System.Windows.Point pt1, System.Windows.Point pt2, GraphPenStyle pen, BD_PointStyleFlag StartStyle, BD_PointStyleFlag EndStyle, double RealSize, bool isNoZoom, bool isDirect = false)
		{
			try
			{
				bool StartStatus = false;
				if (StartStyle == BD_PointStyleFlag.FillArrow || StartStyle == BD_PointStyleFlag.OpenArrow || StartStyle == BD_PointStyleFlag.SharpArrow)
				{
					StartStatus = true;
					// The arrow angle is measured from pt2 toward pt1, and pt1 is replaced by the
					// triangle point. The zoom and offset below then apply to the moved point.
					pt1 = GetTrianglePoint(StartStyle, pt1.ToPointF(), RealSize, iasm.MathEx.Point_GradeAngle(pt2, pt1, AngleStart.Right, AngleCourse.Clockwise), isNoZoom).ToWPFPoint();
				}
				bool EndStatus = false;
				if (EndStyle == BD_PointStyleFlag.FillArrow || EndStyle == BD_PointStyleFlag.OpenArrow || EndStyle == BD_PointStyleFlag.SharpArrow)
				{
					EndStatus = true;
					// This is the same for the end, with the angle from pt1 toward pt2.
					pt2 = GetTrianglePoint(EndStyle, pt2.ToPointF(), RealSize, iasm.MathEx.Point_GradeAngle(pt1, pt2, AngleStart.Right, AngleCourse.Clockwise), isNoZoom).ToWPFPoint();
				}

				System.Windows.Point drawRect_pt1;
				System.Windows.Point drawRect_pt2;

				if (isDirect)
				{
					drawRect_pt1 = pt1;
					drawRect_pt2 = pt2;
				}
				else
				{
					drawRect_pt1 = AddPointAndZoomSize(pt1, gData);
					drawRect_pt2 = AddPointAndZoomSize(pt2, gData);
				}

				//화면 밖 정보에 대한 재계산은 에러가 남!!
				if (drawRect_pt1.isNaNOrInfinity() || drawRect_pt2.isNaNOrInfinity()) return;

				if (CheckVisibleScreenLine)
				{
					if (!isVisibleScreenLine(drawRect_pt1, drawRect_pt2)) return;
				}

				if (gr != null)
				{
					System.Windows.Media.Pen wpfpen = null;
					// A preset wpf_drawpen takes priority over the GraphPenStyle. In that case the
					// pen's colour, width and dash are ignored.
					if (wpf_drawpen != null) wpfpen = wpf_drawpen; else wpfpen = GetWPFLineDashStyle(pen.Color, pen.LineWidth, pen.LineDash);
					// Triangle caps are set only when that end carries an arrow style. Other point
					// styles leave the cap as the pen had it.
					if (StartStatus) wpfpen.StartLineCap = System.Windows.Media.PenLineCap.Triangle;
					if (EndStatus) wpfpen.EndLineCap = System.Windows.Media.PenLineCap.Triangle;
					DrawingGroup drawingGroup = new DrawingGroup();
					using (DrawingContext dc = drawingGroup.Open())
					{
						double pt = wpfpen.Thickness / 2.0;
						GuidelineSet guidelineSet = new GuidelineSet();
						guidelineSet.GuidelinesX.Add(drawRect_pt1.X + pt);
						guidelineSet.GuidelinesX.Add(drawRect_pt2.X + pt);
						guidelineSet.GuidelinesY.Add(drawRect_pt1.Y + pt);
						guidelineSet.GuidelinesY.Add(drawRect_pt2.Y + pt);
						dc.PushGuidelineSet(guidelineSet);

						System.Windows.Media.LineGeometry figure = new System.Windows.Media.LineGeometry();
						figure.StartPoint = drawRect_pt1;
						figure.EndPoint = drawRect_pt2;
						dc.DrawGeometry(null, wpfpen, figure);
						dc.Close();
					}
					gr.DrawDrawing(drawingGroup);
				}
				else
				{
					System.Drawing.Pen gdipen = null;
					if (gdi_drawpen != null) {
                        gdipen = gdi_drawpen;
                    } else
                    {
						// The width is scaled by ZoomX only, never by ZoomY. With isNoZoom the
						// width stays in pixels. For example, width 2 at ZoomX 1.5 draws 3 px.
						if (isNoZoom) gdipen = GetGDILineDashStyle(pen.Color, pen.LineWidth, pen.LineDash);
						else gdipen = GetGDILineDashStyle(pen.Color, pen.LineWidth*gData.ZoomX, pen.LineDash);
					}
				if (StartStatus) gdipen.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
					if (EndStatus) gdipen.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;

					//핵심 + 앤티에일리어스 가능
					bool isAntiAlias = !Var.isBDEditorAntiAlias;

					//단순 안티에일리어스 OFF
					if (pen.LineWidth <= 1)
					{
						// Lines of 1 px or less that are exactly horizontal or vertical also take
						// the Default smoothing path, even when the editor flag would leave them
						// alone.
						if (drawRect_pt1.X == drawRect_pt2.X || drawRect_pt1.Y == drawRect_pt2.Y) isAntiAlias = true;
					}

					if (isAntiAlias)
					{
						Var.RenderTempData(g);
						g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
					}
					g.DrawLine(gdipen, drawRect_pt1.ToPointF(), drawRect_pt2.ToPointF());
					if (isAntiAlias) Var.RenderTempResetData(g);
				}
			}
			catch (Exception ex) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex); }
		}

		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// </summary>
		public void DrawLine(Point Start, Point End, double LineThickness, System.Drawing.Color LineColor, BD_LineDashTypes LineDashStyle, BD_PointStyleFlag StartPointStyle, System.Drawing.Color StartPointColor, BD_PointStyleFlag EndPointStyle, System.Drawing.Color EndPointColor)
		{
			try
			{
				//BD_DrawLine 구성하고 DrawLine 실행
				BD_DrawLine TmpLine = new BD_DrawLine();
				// A temporary line object is filled in so this call goes through the same line
				// drawing as stored lines, including end point shapes and dash.
				TmpLine.GraphicLayer.StartPointShape = new BD_PointSetting();
				TmpLine.GraphicLayer.StartPointShape.PointColor = StartPointColor;
				TmpLine.GraphicLayer.StartPointShape.PointStyle = StartPointStyle;
				TmpLine.GraphicLayer.EndPointShape = new BD_PointSetting();
				TmpLine.GraphicLayer.EndPointShape.PointStyle = EndPointStyle;
				TmpLine.GraphicLayer.EndPointShape.PointColor = EndPointColor;
				TmpLine.GraphicLayer.FigureLine = new BD_LineSetting();
				TmpLine.GraphicLayer.FigureLine.LineUse = true;
				TmpLine.GraphicLayer.FigureLine.LineThickness = LineThickness;
				TmpLine.GraphicLayer.FigureLine.LineColor = LineColor;
				TmpLine.GraphicLayer.FigureLine.LineDashStyle = LineDashStyle;
				TmpLine.GraphicLayer.Point.AddRange(new HwCommList<Point>() { Start, End }.PointTransDoubles());
				// The layer rect is the bounding box of the two points. For example, (10,40) and
				// (30,20) give X 10, Y 20, width 20, height 20.
				RectangleF myrect = TmpLine.GraphicLayer.Point.PointTransRectF();
				TmpLine.GraphicLayer.Rect_X = myrect.X;
				TmpLine.GraphicLayer.Rect_Y = myrect.Y;
				TmpLine.GraphicLayer.Rect_Width = myrect.Width;
				TmpLine.GraphicLayer.Rect_Height = myrect.Height;

				// An empty rect and a new BDEditorData are passed, so no editor state from
				// elsewhere takes part.
				System_Drawing.BD_DrawLineDraw(this, new Rect(0, 0, 0, 0), TmpLine, new BDEditorData());
			}
			catch (Exception ex) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex); }
		}

		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="info">- MATH 좌표계에서 선을 그린다.</para>
		/// <para class="detail">pt1, pt2 : Scale과 Zoom을 한번에 적용시키는 2점</para>
		/// </summary>
		/// <param name="pen">선 굵기</param>
		public void DrawLineMATH(Pen pen, System.Windows.Point pt1, System.Windows.Point pt2)
		{
			DrawLineMATH(pen, pt1.X, pt1.Y, pt2.X, pt2.Y, null);
		}

		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="info">- MATH 좌표계에서 선을 그린다.</para>
		/// </summary>
		/// <param name="pen">선 굵기</param>
		/// <param name="x1">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		/// <param name="y1">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		/// <param name="x2">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		/// <param name="y2">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		public void DrawLineMATH(Pen pen, double x1, double y1, double x2, double y2, Func<System.Windows.Point, System.Windows.Point, bool> isDrawLine = null)
		{
			// MX and MY shift the math values into editor coordinates, and Trans_MathToSource then
			// turns them into screen pixels.
			System.Windows.Point pt1 = new System.Windows.Point(Trans_MathToSourceX(MX(x1)), Trans_MathToSourceY(MY(y1)));
			System.Windows.Point pt2 = new System.Windows.Point(Trans_MathToSourceX(MX(x2)), Trans_MathToSourceY(MY(y2)));
			// isDrawLine, when given, is a filter on the converted screen points. Only lines it
			// returns true for are drawn.
			if (isDrawLine == null) DrawLine(pen, pt1, pt2);
			else
			{
				if (isDrawLine(pt1, pt2)) DrawLine(pen, pt1, pt2);
			}
		}

		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="info">- MATH 좌표계에서 선을 그린다.</para>
		/// </summary>
		/// <param name="pen">선 굵기</param>
		/// <param name="x1">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		/// <param name="y1">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		/// <param name="x2">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		/// <param name="y2">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		public void DrawLineMATH(Pen pen, DateTime x1, double y1, DateTime x2, double y2, Func<System.Windows.Point, System.Windows.Point, bool> isDrawLine = null)
		{
			// DateTime X values go straight to the time-axis conversion without MX. Only Y goes
			// through MY.
			System.Windows.Point pt1 = new System.Windows.Point(Trans_MathToSourceX(x1), Trans_MathToSourceY(MY(y1)));
			System.Windows.Point pt2 = new System.Windows.Point(Trans_MathToSourceX(x2), Trans_MathToSourceY(MY(y2)));
			if (isDrawLine == null) DrawLine(pen, pt1, pt2);
			else
			{
				if (isDrawLine(pt1, pt2)) DrawLine(pen, pt1, pt2);
			}
		}

		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="info">- MATH 좌표계에서 선을 그린다.</para>
		/// </summary>
		/// <param name="pen">선 굵기</param>
		/// <param name="x1">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		/// <param name="y1">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		/// <param name="x2">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		/// <param name="y2">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		public void DrawLineMATH(GraphPenStyle pen, double x1, double y1, double x2, double y2, Func<System.Windows.Point, System.Windows.Point, System.Windows.Point, System.Windows.Point, bool> isDrawLine = null)
		{
			System.Windows.Point pt1 = new System.Windows.Point(Trans_MathToSourceX(MX(x1)), Trans_MathToSourceY(MY(y1)));
			System.Windows.Point pt2 = new System.Windows.Point(Trans_MathToSourceX(MX(x2)), Trans_MathToSourceY(MY(y2)));
			// This passes isNoZoom true, so the pen width is not scaled by zoom. RealSize 0 is
			// fine here because no arrow style is asked for.
			if (isDrawLine == null) DrawLine(pt1, pt2, pen, BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true);
			else
			{
				// The filter gets both the screen points and the raw math points.
				if (isDrawLine(pt1, pt2, new System.Windows.Point(x1, y1), new System.Windows.Point(x2, y2))) DrawLine(pt1, pt2, pen, BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true);
			}
		}

		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="info">- MATH 좌표계에서 선을 그린다.</para>
		/// <para class="detail">pt1, pt2 : Scale과 Zoom을 한번에 적용시키는 2점</para>
		/// </summary>
		/// <param name="pen">선 굵기</param>
		public void DrawLineMATH(GraphPenStyle pen, System.Windows.Point pt1, System.Windows.Point pt2, Func<System.Windows.Point, System.Windows.Point, System.Windows.Point, System.Windows.Point, bool> isDrawLine = null)
		{
			DrawLineMATH(pen, pt1.X, pt1.Y, pt2.X, pt2.Y, isDrawLine);
		}

		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="info">- MATH 좌표계에서 선을 그린다.</para>
		/// </summary>
		/// <param name="pen">선 굵기</param>
		/// <param name="x1">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		/// <param name="y1">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		/// <param name="x2">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		/// <param name="y2">(x, y), (x2, y2)로 지정한곳까지 선을 그린다.</param>
		public void DrawLineMATH(GraphPenStyle pen, DateTime x1, double y1, DateTime x2, double y2, Func<System.Windows.Point, System.Windows.Point, System.Windows.Point, System.Windows.Point, bool> isDrawLine = null)
		{
			System.Windows.Point pt1 = new System.Windows.Point(Trans_MathToSourceX(x1), Trans_MathToSourceY(MY(y1)));
			System.Windows.Point pt2 = new System.Windows.Point(Trans_MathToSourceX(x2), Trans_MathToSourceY(MY(y2)));
			if (isDrawLine == null) DrawLine(pt1, pt2, pen, BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true);
			else
			{
				// The DateTime version hands the filter default points in place of the math
				// values. Filters used here must not depend on them.
				if (isDrawLine(pt1, pt2, new System.Windows.Point(), new System.Windows.Point())) DrawLine(pt1, pt2, pen, BD_PointStyleFlag.None, BD_PointStyleFlag.None, 0, true);
			}
		}

		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="info">- 줌포함한 DrawLine 좌표계 정수의 2a%3 = pen.width/2 바로 그리기</para>
		/// <para class="detail">pt1, pt2 : 오직 화면 좌표</para>
		/// </summary>
		/// <param name="pen">선 굵기</param>
		public void DrawLineDirect(Pen pen, System.Windows.Point pt1, System.Windows.Point pt2)
		{
			// The points are drawn as given, with no offset or zoom.
			DrawLine(pen, pt1, pt2, true);
		}
		#endregion
		#region [Becnhmark - DrawLines - Perfect - V3.7.9.6]
		/// <summary>
		/// <para class="title">[DrawLine...]</para>
		/// <para class="detail">줌포함한 DrawLines 화면의 픽셀 좌표. DrawRect의 xy와 w,h는 pen과는 관련없으므로 그릴려는 실제 픽셀의 정수값으로만 구성되면됨</para>
		/// </summary>
		/// <param name="pen">선 굵기</param>
		public DrawResult DrawLines(Pen pen, List<System.Windows.Point> pts)
		{
			// The list is copied to an array. The caller's list is not changed.
			return DrawLines(pen, pts.ToArray());
		}

		/// <summary>
		/// <para class="title">[DrawLine...]</para>
		/// <para class="detail">줌포함한 DrawLines 화면의 픽셀 좌표. DrawRect의 xy와 w,h는 pen과는 관련없으므로 그릴려는 실제 픽셀의 정수값으로만 구성되면됨</para>
		/// </summary>
		/// <param name="pen">선 굵기</param>
		public DrawResult DrawLines(GraphPenStyle pen, List<System.Windows.Point> pts)
		{
			return DrawLines(pen, pts.ToArray());
		}

		/// <summary>
		/// <para class="title">[DrawLine...]</para>
		/// <para class="detail">줌포함한 DrawLines 화면의 픽셀 좌표. DrawRect의 xy와 w,h는 pen과는 관련없으므로 그릴려는 실제 픽셀의 정수값으로만 구성되면됨</para>
		/// </summary>
		public DrawResult DrawLines(Pen pen, System.Windows.Point[] pts)
		{
			DrawResult drawResult = new DrawResult();
			try
			{
				// An empty array returns an empty result. A single point still goes on to draw a
				// figure with no segments.
				if (pts.Length == 0) return drawResult;
				PointF[] pts_drawpoints = new PointF[pts.Length];

				double tmp_minx = double.MaxValue;
				double tmp_miny = double.MaxValue;
				double tmp_maxx = double.MinValue;
				double tmp_maxy = double.MinValue;

				for (int i = 0; i < pts.Length; i++)
				{
					System.Windows.Point tmp = pts[i];
					// Every point is converted once. min and max collect the screen bounding box
					// used to skip polylines that are wholly off-screen.
					pts_drawpoints[i] = AddPointFAndZoomSize(tmp, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
					tmp_minx = Math.Min(tmp_minx, pts_drawpoints[i].X);
					tmp_miny = Math.Min(tmp_miny, pts_drawpoints[i].Y);
					tmp_maxx = Math.Max(tmp_maxx, pts_drawpoints[i].X);
					tmp_maxy = Math.Max(tmp_maxy, pts_drawpoints[i].Y);
				}
				// For example, points at (5,8) and (20,2) give a rect at (5,2) that is 15 wide and
				// 6 high.
				Rect drawRect = new Rect(tmp_minx, tmp_miny, tmp_maxx - tmp_minx, tmp_maxy - tmp_miny);

				if (CheckVisibleScreenLine)
				{
					if (!isVisibleScreenRect(drawRect)) return drawResult;
				}

				if (gr != null)
				{
					// wpf Line 그리기
					System.Windows.Media.PathFigure myPathFigure = new System.Windows.Media.PathFigure();
					System.Windows.Media.PolyLineSegment polylineSegment = new System.Windows.Media.PolyLineSegment()
					{
						IsSmoothJoin = true,
						IsStroked = true,
					};
					myPathFigure.Segments.Add(polylineSegment);
					System.Windows.Media.PathGeometry wpfLines = new System.Windows.Media.PathGeometry();
					wpfLines.Figures.Add(myPathFigure);

					System.Windows.Media.Pen wpfpen = pen.ToMediaPen();
					// The pen is frozen when it can be, so WPF does not track it for changes while
					// it is drawn.
					if (wpfpen.CanFreeze) wpfpen.Freeze();

					// The first point opens the figure and the rest become one polyline segment,
					// which keeps the joins smooth between segments.
					myPathFigure.StartPoint = pts_drawpoints[0].ToWPFPoint();
					for (int i = 1; i < pts_drawpoints.Length; i++) polylineSegment.Points.Add(pts_drawpoints[i].ToWPFPoint());
					drawResult.GeoData = wpfLines;

					gr.DrawGeometry(null, wpfpen, wpfLines);
				}
				else
				{
					bool isAntiAlias = !Var.isBDEditorAntiAlias;
					if (isAntiAlias)
					{
						Var.RenderTempData(g);
						g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
					}
					g.DrawLines(pen, pts_drawpoints);
					if (isAntiAlias) Var.RenderTempResetData(g);
				}
			}
			catch (Exception ex) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex); }
			return drawResult;
		}

		/// <summary>
		/// <para class="title">[DrawLine...]</para>
		/// <para class="detail">줌포함한 DrawLines 화면의 픽셀 좌표. DrawRect의 xy와 w,h는 pen과는 관련없으므로 그릴려는 실제 픽셀의 정수값으로만 구성되면됨</para>
		/// </summary>
		public DrawResult DrawLines(GraphPenStyle pen, System.Windows.Point[] pts)
		{
			DrawResult drawResult = new DrawResult();
			try
			{
				if (pts.Length == 0) return drawResult;
				PointF[] pts_drawpoints = new PointF[pts.Length];

				double tmp_minx = double.MaxValue;
				double tmp_miny = double.MaxValue;
				double tmp_maxx = double.MinValue;
				double tmp_maxy = double.MinValue;

				for (int i = 0; i < pts.Length; i++)
				{
					System.Windows.Point tmp = pts[i];
					pts_drawpoints[i] = AddPointFAndZoomSize(tmp, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
					tmp_minx = Math.Min(tmp_minx, pts_drawpoints[i].X);
					tmp_miny = Math.Min(tmp_miny, pts_drawpoints[i].Y);
					tmp_maxx = Math.Max(tmp_maxx, pts_drawpoints[i].X);
					tmp_maxy = Math.Max(tmp_maxy, pts_drawpoints[i].Y);
				}
				Rect drawRect = new Rect(tmp_minx, tmp_miny, tmp_maxx - tmp_minx, tmp_maxy - tmp_miny);

				if (CheckVisibleScreenLine)
				{
					if (!isVisibleScreenRect(drawRect)) return drawResult;
				}

				if (gr != null)
				{
					// wpf Line 그리기
					System.Windows.Media.PathFigure myPathFigure = new System.Windows.Media.PathFigure();
					System.Windows.Media.PolyLineSegment polylineSegment = new System.Windows.Media.PolyLineSegment()
					{
						IsSmoothJoin = true,
						IsStroked = true,
					};
					myPathFigure.Segments.Add(polylineSegment);
					System.Windows.Media.PathGeometry wpfLines = new System.Windows.Media.PathGeometry();
					wpfLines.Figures.Add(myPathFigure);

					System.Windows.Media.Pen wpfpen = GetWPFLineDashStyle(pen.Color, pen.LineWidth, pen.LineDash);
					if (wpfpen.CanFreeze) wpfpen.Freeze();

					myPathFigure.StartPoint = pts_drawpoints[0].ToWPFPoint();
					for (int i = 1; i < pts_drawpoints.Length; i++) polylineSegment.Points.Add(pts_drawpoints[i].ToWPFPoint());
					drawResult.GeoData = wpfLines;

					gr.DrawGeometry(null, wpfpen, wpfLines);
				}
				else
				{
					bool isAntiAlias = !Var.isBDEditorAntiAlias;
					if (isAntiAlias)
					{
						Var.RenderTempData(g);
						g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
					}
					// The GDI+ pen width here is not scaled by zoom.
					g.DrawLines(GetGDILineDashStyle(pen.Color, pen.LineWidth, pen.LineDash), pts_drawpoints);
					if (isAntiAlias) Var.RenderTempResetData(g);
				}
			}
			catch (Exception ex) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex); }

			return drawResult;
		}

		/// <summary>
		/// <para class="title">[DrawLine...]</para>
		/// <para class="detail">줌포함한 DrawLines 화면의 픽셀 좌표. DrawRect의 xy와 w,h는 pen과는 관련없으므로 그릴려는 실제 픽셀의 정수값으로만 구성되면됨</para>
		/// </summary>
		public DrawResult DrawLines(System.Windows.Point[] pts, GraphPenStyle pen, BD_PointStyleFlag StartStyle, BD_PointStyleFlag EndStyle, double RealSize, bool isNoZoom)
		{
			DrawResult drawResult = new DrawResult();
			try
			{
				// With an arrow style at either end, at least two points are needed to find its
				// direction.
				if (pts.Length == 0) return drawResult;
				bool StartStatus = false;
				if (StartStyle == BD_PointStyleFlag.FillArrow || StartStyle == BD_PointStyleFlag.OpenArrow || StartStyle == BD_PointStyleFlag.SharpArrow)
				{
					StartStatus = true;
					// pts is changed in place, so the caller's array ends up holding the moved
					// arrow tip points.
					pts[0] = GetTrianglePoint(StartStyle, pts[0].ToPointF(), RealSize, iasm.MathEx.Point_GradeAngle(pts[1], pts[0], AngleStart.Right, AngleCourse.Clockwise), isNoZoom).ToWPFPoint();
				}
				bool EndStatus = false;
				if (EndStyle == BD_PointStyleFlag.FillArrow || EndStyle == BD_PointStyleFlag.OpenArrow || EndStyle == BD_PointStyleFlag.SharpArrow)
				{
					EndStatus = true;
					pts[pts.Length - 1] = GetTrianglePoint(EndStyle, pts[pts.Length - 1].ToPointF(), RealSize, iasm.MathEx.Point_GradeAngle(pts[pts.Length - 2], pts[pts.Length - 1], AngleStart.Right, AngleCourse.Clockwise), isNoZoom).ToWPFPoint();
				}

				PointF[] pts_drawpoints = new PointF[pts.Length];

				double tmp_minx = double.MaxValue;
				double tmp_miny = double.MaxValue;
				double tmp_maxx = double.MinValue;
				double tmp_maxy = double.MinValue;

				for (int i = 0; i < pts.Length; i++)
				{
					System.Windows.Point tmp = pts[i];
					pts_drawpoints[i] = AddPointFAndZoomSize(tmp, gData.Rectangle.X, gData.Rectangle.Y, gData.ZoomX, gData.ZoomY);
					tmp_minx = Math.Min(tmp_minx, pts_drawpoints[i].X);
					tmp_miny = Math.Min(tmp_miny, pts_drawpoints[i].Y);
					tmp_maxx = Math.Max(tmp_maxx, pts_drawpoints[i].X);
					tmp_maxy = Math.Max(tmp_maxy, pts_drawpoints[i].Y);
				}
				Rect drawRect = new Rect(tmp_minx, tmp_miny, tmp_maxx - tmp_minx, tmp_maxy - tmp_miny);

				if (CheckVisibleScreenLine)
				{
					if (!isVisibleScreenRect(drawRect)) return drawResult;
				}

				if (gr != null)
				{
					// wpf Line 그리기
					System.Windows.Media.Pen wpfpen = GetWPFLineDashStyle(pen.Color, pen.LineWidth, pen.LineDash);
					if (StartStatus) wpfpen.StartLineCap = System.Windows.Media.PenLineCap.Triangle;
					if (EndStatus) wpfpen.EndLineCap = System.Windows.Media.PenLineCap.Triangle;
					System.Windows.Media.PathGeometry wpfLines = Geometry_PolyLine(pts_drawpoints);
					drawResult.GeoData = wpfLines;

					gr.DrawGeometry(null, wpfpen, wpfLines);
				}
				else
				{
					System.Drawing.Pen gdipen = null;
					// This follows the same width rule as the single line: scaled by ZoomX unless
					// isNoZoom is set.
					if (isNoZoom) gdipen = GetGDILineDashStyle(pen.Color, pen.LineWidth, pen.LineDash); else gdipen = GetGDILineDashStyle(pen.Color, pen.LineWidth* gData.ZoomX, pen.LineDash);
					if (StartStatus) gdipen.StartCap = System.Drawing.Drawing2D.LineCap.Triangle;
					if (EndStatus) gdipen.EndCap = System.Drawing.Drawing2D.LineCap.Triangle;

					bool isAntiAlias = !Var.isBDEditorAntiAlias;
					if (isAntiAlias)
					{
						Var.RenderTempData(g);
						g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
					}
					g.DrawLines(gdipen, pts_drawpoints);
					if (isAntiAlias) Var.RenderTempResetData(g);
				}
			}
			catch (Exception ex) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex); }
			return drawResult;
		}

		/// <summary>
		/// <para class="title">[DrawLine...]</para>
		/// <para class="detail">줌포함한 DrawLines 화면의 픽셀 좌표. DrawLine과는 다르게 MATH 좌표계 이하의 데이타를 그리면 됨</para>
		/// </summary>
		public DrawResult DrawLinesMATH(Pen pen, List<System.Windows.Point> Datas)
		{
			//[변환]
			List<System.Windows.Point> pts = new List<System.Windows.Point>();
			// Each data point goes through MX and MY and then to screen space before the polyline
			// conversion adds the offset and zoom.
			for (int i = 0; i < Datas.Count; i++) pts.Add(new System.Windows.Point(Trans_MathToSourceX(MX(Datas[i].X)), Trans_MathToSourceY(MY(Datas[i].Y))));

			return DrawLines(pen, pts);
		}

		/// <summary>
		/// <para class="title">[DrawLine...]</para>
		/// <para class="detail">줌포함한 DrawLines 화면의 픽셀 좌표. DrawLine과는 다르게 MATH 좌표계 이하의 데이타를 그리면 됨</para>
		/// </summary>
		public DrawResult DrawLinesMATH(GraphPenStyle pen, List<System.Windows.Point> Datas)
		{
			//[변환]
			List<System.Windows.Point> pts = new List<System.Windows.Point>();
			for (int i = 0; i < Datas.Count; i++) pts.Add(new System.Windows.Point(Trans_MathToSourceX(MX(Datas[i].X)), Trans_MathToSourceY(MY(Datas[i].Y))));

			return DrawLines(pen, pts);
		}

		#endregion

		#region [DrawString - Perfect - V3.7.9.6]
		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="info">- DrawString(한줄 문자열을 특정 좌표를 기준으로 그린다.)</para>
		/// </summary>
		/// <param name="s">그리려는 문자열</param>
		/// <param name="font">폰트의 스타일</param>
		/// <param name="brush">문장의 색깔</param>
		/// <param name="point">문장의 시작좌표(Zoom 1.00x에서 x,y 좌표가 나온다.(Graphics.ScaleTransform 사용금지!))</param>
		public void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, System.Windows.Point point, System.Drawing.StringFormat strformat = null)
		{
			try
			{
				// An empty string, a null font or a null brush draws nothing.
				if (s.IsNullOrEmpty()) return;
				if (font == null || brush == null) return;

				// Only picture save and rendering modes draw. Any other mode returns without
				// output.
				if (this.DrawingTargetMode == PaintGraphicMode.isPictureSave)
				{
					// Screen position is point × zoom × LW or LH plus the chart rectangle corner
					// plus LX or LY. For example, X 10 at ZoomX 2, LW 1, Left 5 and LX 0 gives 25.
					System.Windows.Point pt = new System.Windows.Point(point.X * gData.ZoomX * LW + gData.Rectangle.Left + LX, point.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY);
					//화면 밖 정보에 대한 재계산은 에러가 남!!
					if (!isVisibleScreenPt(pt)) return;
					// Picture save always uses GDI+ with default layout.
					g.DrawString(s, font, brush, pt.ToPointF());
				}
				else if (this.DrawingTargetMode == PaintGraphicMode.MainPaint)
				{
					System.Windows.Point pt = new System.Windows.Point(point.X * gData.ZoomX * LW + gData.Rectangle.Left + LX, point.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY);

					//[WPF - Transrom]
					if (gr != null)
					{
						// Text with line breaks is drawn line by line and centred. It uses the
						// unconverted point, like the single-line WPF call.
						if (s.Contains(Environment.NewLine))
						{
							//[멀티라인 처리 값] - 화면의 SPT 좌표값이 들어와야 한다.
							CoreMultiLinWPF(s, brush, font, new System.Windows.Point(point.X, point.Y), BD_HAlign.Center);
						}
						else
						{
							// WPF draws at the given point, not at pt. The GDI+ path uses the
							// converted pt.
							gr.DrawText(TransGDiFont(s, font), brush.ToMediaBrush(), point, false);
						}
					}

					//[GDI+ - 순수 GDI+ Transrom]
					else
					{
						//[GDI+ 중간조율 값]
						Var.RenderTempData(g);
						// Quality rendering is set between the state save and reset, so it does
						// not stay on for later drawing.
						Var.RenderOption(g, RenderTypes.QualityDrawing);
						//변경좌표가 들어가야 한다.
						if (strformat == null) g.DrawString(s, font, brush, pt.ToPointF(), iasm.AllCenterFormat);
						else
						{
							// The caller's format object is changed in place to centred alignment.
							strformat.Alignment = StringAlignment.Center;
							g.DrawString(s, font, brush, pt.ToPointF(), strformat);
						}
						Var.RenderTempResetData(g);
					}
				}
			}
			catch (Exception ex) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex); }
		}

		/// <summary>
		/// <para class="title">[Api정의 - Public Method]</para>
		/// <para class="info">- DrawString(한줄 문자열을 특정 좌표를 기준으로 그린다.)</para>
		/// </summary>
		/// <param name="s">그리려는 문자열</param>
		/// <param name="font">폰트의 스타일</param>
		/// <param name="brush">문장의 색깔</param>
		/// <param name="point">문장의 시작좌표(Zoom 1.00x에서 x,y 좌표가 나온다.(Graphics.ScaleTransform 사용금지!))</param>
		public void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, System.Windows.Point point, System.Windows.Rect ClipArea, System.Drawing.StringFormat strformat = null, BD_HAlign Halign = BD_HAlign.Center)
		{
			try
			{
				if (s.IsNullOrEmpty()) return;
				if (font == null || brush == null) return;

				if (this.DrawingTargetMode == PaintGraphicMode.isPictureSave)
				{
					System.Windows.Point pt = new System.Windows.Point(point.X * gData.ZoomX * LW + gData.Rectangle.Left + LX, point.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY);
					//화면 밖 정보에 대한 재계산은 에러가 남!!
					if (!isVisibleScreenPt(pt)) return;
					g.DrawString(s, font, brush, pt.ToPointF());
				}
				else if (this.DrawingTargetMode == PaintGraphicMode.MainPaint)
				{
					System.Windows.Point pt = new System.Windows.Point(point.X * gData.ZoomX * LW + gData.Rectangle.Left + LX, point.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY);

					//[WPF - Transrom]
					if (gr != null)
					{
						// The clip is pushed only when the area has both width and height. The Pop
						// below uses the same test, so the two stay paired.
						if (ClipArea.Width != 0 && ClipArea.Height != 0) gr.PushClip(new System.Windows.Media.RectangleGeometry() { Rect = ClipArea });
						if (s.Contains(Environment.NewLine))
						{
							//[멀티라인 처리 값] - 화면의 SPT 좌표값이 들어와야 한다.
							CoreMultiLinWPF(s, brush, font, new System.Windows.Point(point.X, point.Y), Halign);
						}
						else
						{
							gr.DrawText(TransGDiFont(s, font), brush.ToMediaBrush(), point, false);
						}
						if (ClipArea.Width != 0 && ClipArea.Height != 0) gr.Pop();
					}

					//[GDI+ - 순수 GDI+ Transrom]
					else
					{
						//[GDI+ 중간조율 값]
						//GDI - ClipArea의 값도 변경되어 들어와야 된다. - 호환성 체크용 자체 Clip을 넣어준다.
						System.Windows.Rect hwclip = new System.Windows.Rect(ClipArea.X * gData.ZoomX * LW + gData.Rectangle.Left + LX, ClipArea.Y * gData.ZoomY * LH + gData.Rectangle.Top + LY, ClipArea.Width * gData.ZoomX * LW, ClipArea.Height * gData.ZoomY * LH);
						// When NoDrawingClip is set, no clip is set or reset, and any clip already
						// on g stays in effect.
						if (!NoDrawingClip)
						{
							if (ClipArea.Width != 0 && ClipArea.Height != 0) g.SetClip(hwclip.ToRectangleF());
						}
						Var.RenderTempData(g);
						Var.RenderOption(g, RenderTypes.QualityDrawing);
						//변경좌표가 들어가야 한다.
						if (strformat == null) g.DrawString(s, font, brush, pt.ToPointF());
						else g.DrawString(s, font, brush, pt.ToPointF(), strformat);
						Var.RenderTempResetData(g);

						if (!NoDrawingClip)
						{
							if (ClipArea.Width != 0 && ClipArea.Height != 0) g.ResetClip();
						}
					}
				}
			}
			catch (Exception ex) { Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, ex); }
		}
		#endregion
	}

}
