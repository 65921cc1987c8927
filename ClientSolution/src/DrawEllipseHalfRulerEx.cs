/*
 * Shows a half-ellipse ruler shape on a drawing canvas, built from a DrawEllipseHalfRuler record
 * and project data. Load stores the record and project, gathers the object's addresses and calls
 * RefreshItem, which copies key, group, angle, shadow and blink settings onto the control and asks
 * for a redraw. Each render paints the background, then either the ruler or a placeholder arc,
 * then the text. The ruler geometry from the last full render is kept so that pointer hit tests
 * can match against its stroke.
 */
using GraphicDrawingPannelLibrary;
using sydetro;
using static sydetro.ixsaFen;

using LibrarySolution;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace ClientSolution
{
	public class DrawEllipseHalfRulerEx : ShapeEx
	{
		public DrawEllipseHalfRuler DrawData;
		/// <summary>
		/// Holds the ruler geometry returned by the last render with isOnlyDrawing false, and
		/// isMouseOverCheck tests the pointer against it; until such a render runs it is an empty
		/// group and matches nothing.
		/// </summary>
		private GeometryGroup MouseCheckGeo = new GeometryGroup();

		private ProjectData PData;

		/// <summary>
		/// Load must run before any render, because OnRenderDrawing reads DrawData and PData
		/// without checking them for null.
		/// </summary>
		public void Load(DrawEllipseHalfRuler _DrawData, ProjectData _PData)
		{
			ObjectData = DrawData = _DrawData;
			PData = _PData;

			AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

			RefreshItem();
		}

		public override void RefreshItem()
		{
			if (DrawData != null)
			{
				Key = DrawData.GraphicLayer.ObjectKey;
				GroupKey = DrawData.GraphicLayer.GroupID;
				Angle = DrawData.GraphicLayer.Angle;

				RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

				Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
				ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

				InvalidateVisual();

				SimulationRefreshAction = (e) =>
				{

				};

				// Redraws on a text refresh only when the first character setting exists and has
				// UseChar set, so objects without text skip the extra render.
				RefreshTextAction = (e) =>
				{
					if (DrawData.GraphicLayer.Char != null)
					{
						if (DrawData.GraphicLayer.Char.Count > 0)
						{
							if (DrawData.GraphicLayer.Char[0].UseChar) InvalidateVisual();
						}
					}
				};
			}

			base.RefreshItem();
		}


		protected override void OnRender(DrawingContext gr)
		{
			OnRenderDrawing(gr, ShapeExRenderSize);
		}

		public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
		{
			Rect internalSize = new Rect();
			// For on-screen rendering the drawing area is rebased to the origin and keeps only the
			// size; with isOnlyDrawing the given rectangle is used as it is, offset included.
			if (!isOnlyDrawing) internalSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
			else internalSize = ShapeExRenderSize;

			// The Background, Char and OutLine lists are each read at index 0 without a count
			// check, so each must hold at least one entry.
			FillSetting BACK = DrawData.GraphicLayer.Background[0];
			CharSetting CHAR = DrawData.GraphicLayer.Char[0];
			OUTLINE = DrawData.GraphicLayer.OutLine[0];

			if (BACK != null) SETBACK(BACK, gr, PData, internalSize, BlinkCnt);

			if (DrawData.RulerSetting != null)
			{
				// The ruler is drawn only when the control's own width is twice its height after
				// truncation to integers, for example 200 by 100. This check reads the member
				// ShapeExRenderSize, not the parameter of the same name.
				if ((int)this.ShapeExRenderSize.Width == (int)(this.ShapeExRenderSize.Height * 2))
				{
					if (!isOnlyDrawing)
					{
						// Only a full render replaces MouseCheckGeo, so an isOnlyDrawing pass
						// never moves the hit-test area.
						MouseCheckGeo = DrawClass.Rect_DrawRulerEllipse(InternalRenderSize, gr, DrawData.RulerSetting.RulerKinds, DrawData.RulerSetting.LineDirection, DrawData.RulerSetting.LineThickness, DrawData.RulerSetting.LineColor.ToSolidColorBrush(), DrawData.RulerSetting.LargeNum, DrawData.RulerSetting.SmallNum, DrawData.RulerSetting.LengthRate, DrawData.RulerSetting.SmallLengthRate, DrawData.RulerSetting.isMiddleLine);

					}
					else
					{
						DrawClass.Rect_DrawRulerEllipse(ShapeExRenderSize, gr, DrawData.RulerSetting.RulerKinds, DrawData.RulerSetting.LineDirection, DrawData.RulerSetting.LineThickness, DrawData.RulerSetting.LineColor.ToSolidColorBrush(), DrawData.RulerSetting.LargeNum, DrawData.RulerSetting.SmallNum, DrawData.RulerSetting.LengthRate, DrawData.RulerSetting.SmallLengthRate, DrawData.RulerSetting.isMiddleLine);

					}
				}
				else
				{
					// Any other proportion, for example 200 by 90, draws a dotted green upper arc
					// from 0 to 180 degrees. Its bounding box is the control's width by twice its
					// height (200 by 180), so the half ellipse fills the control.
					Pen _pen = new Pen(Brushes.LawnGreen, 1);
					_pen.DashStyle = DashStyles.Dot;
					if (_pen.CanFreeze) { _pen.Freeze(); }

					gr.DrawGeometry(null, _pen, sydetro.ixsaFen.Geometry.DrawArcShape(new Rect(new Point(0, 0), new Size(ShapeExRenderSize.Width, ShapeExRenderSize.Height * 2)), 0, 180, sydetro.Type.EllipseDirection.Up));
				}
			}

			DrawingText(CHAR, gr, PData, internalSize, PROJECTDEFINE.BitmapFontInfo);
			base.FillNoneModeSelected(BACK, OUTLINE);
			base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
		}


		/// <summary>
		/// Draws into a preview context in place of OnRender and also takes on the given record and
		/// project, so later hit tests and renders use them. Unlike OnRenderDrawing it does not
		/// check the width-to-height ratio and always draws the ruler.
		/// </summary>
		public void OnRenderDrawingPreview(Canvas Parent, DrawEllipseHalfRuler _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
		{
			ObjectData = DrawData = _DrawData;
			PData = _PData;
			Angle = DrawData.GraphicLayer.Angle;

			Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);


			Rect internalSize = new Rect();
			if (!isOnlyDrawing) internalSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
			else internalSize = ShapeExRenderSize;

			FillSetting BACK = DrawData.GraphicLayer.Background[0];
			CharSetting CHAR = DrawData.GraphicLayer.Char[0];
			OUTLINE = DrawData.GraphicLayer.OutLine[0];

			if (BACK != null) SETBACK(BACK, gr, PData, internalSize, BlinkCnt);

			if (DrawData.RulerSetting != null)
			{
				if (!isOnlyDrawing)
				{
					MouseCheckGeo = DrawClass.Rect_DrawRulerEllipse(InternalRenderSize, gr, DrawData.RulerSetting.RulerKinds, DrawData.RulerSetting.LineDirection, DrawData.RulerSetting.LineThickness, DrawData.RulerSetting.LineColor.ToSolidColorBrush(), DrawData.RulerSetting.LargeNum, DrawData.RulerSetting.SmallNum, DrawData.RulerSetting.LengthRate, DrawData.RulerSetting.SmallLengthRate, DrawData.RulerSetting.isMiddleLine);

				}
				else
				{
					DrawClass.Rect_DrawRulerEllipse(ShapeExRenderSize, gr, DrawData.RulerSetting.RulerKinds, DrawData.RulerSetting.LineDirection, DrawData.RulerSetting.LineThickness, DrawData.RulerSetting.LineColor.ToSolidColorBrush(), DrawData.RulerSetting.LargeNum, DrawData.RulerSetting.SmallNum, DrawData.RulerSetting.LengthRate, DrawData.RulerSetting.SmallLengthRate, DrawData.RulerSetting.isMiddleLine);

				}
			}

			DrawingText(CHAR, gr, PData, internalSize, PROJECTDEFINE.BitmapFontInfo);
			FillNoneModeSelected(BACK, OUTLINE);
			base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
		}
		#region -   Pointer Over   -
		public override bool isMouseOverCheck(Point pt)
		{
			// A point counts as over the ruler when it lies within the ruler geometry's stroke at
			// the ruler's line thickness; the pen's colour plays no part in the test. Otherwise
			// the base class decides.
			if (DrawData != null && DrawData.RulerSetting != null && MouseCheckGeo.StrokeContains(new Pen(Brushes.Blue, (double)DrawData.RulerSetting.LineThickness), pt)) return true;

			return base.isMouseOverCheck(pt);
		}
		#endregion
	}
}
