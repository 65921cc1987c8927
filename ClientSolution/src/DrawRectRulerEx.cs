/*
 * Shows a rectangular ruler shape on a drawing canvas, built from a DrawRectRuler record and
 * project data. Load stores both, gathers the object's addresses and calls RefreshItem, which
 * copies the layer settings onto the control and asks for a redraw. Rendering paints the
 * background, then the ruler, whose bar position comes from a project reference setting, then the
 * text. The ruler geometry from the last full render backs pointer hit tests.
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
	public class DrawRectRulerEx : ShapeEx
	{
		public DrawRectRuler DrawData;
		/// <summary>
		/// Replaced on each render with isOnlyDrawing false; until then it is an empty group, so
		/// hit tests fall through to the base class.
		/// </summary>
		private GeometryGroup MouseCheckGeo = new GeometryGroup();

		private ProjectData PData;

		public void Load(DrawRectRuler _DrawData, ProjectData _PData)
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

				// Only a first character setting with UseChar set triggers a redraw when the text
				// refreshes.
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

				SimulationRefreshAction = (e) =>
				{

				};

				InvalidateVisual();
			}

			base.RefreshItem();
		}

		protected override void OnRender(DrawingContext gr)
		{
			OnRenderDrawing(gr, ShapeExRenderSize);
		}

		public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, bool isOnlyDrawing = false)
		{
			Rect internalSize = new Rect();
			// An on-screen render rebases the area to the origin; with isOnlyDrawing the caller's
			// rectangle is used unchanged, including its offset.
			if (!isOnlyDrawing) internalSize = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
			else internalSize = ShapeExSize;

			// Each of the three setting lists must hold at least one entry, since index 0 is read
			// without a count check.
			FillSetting BACK = DrawData.GraphicLayer.Background[0];
			CharSetting CHAR = DrawData.GraphicLayer.Char[0];
			OUTLINE = DrawData.GraphicLayer.OutLine[0];

			if (BACK != null) SETBACK(BACK, gr, PData, internalSize, BlinkCnt);

			if (DrawData.RulerSetting != null)
			{
				// The bar is placed on top only when the project's RECTRULER_BASE_FILTERING
				// reference exists and its Default value converts to true. A missing reference
				// leaves isBarTop false.
				ReferenceStruct refStruct = ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.RECTRULER_BASE_FILTERING);
				bool isBarTop = false;
				if (refStruct != null)
				{
					if (refStruct.Default.ToBool()) isBarTop = true;
				}

				// The ruler is recorded into a DrawingGroup whose context is closed by the using
				// block before the group is drawn. Closing it first ensures the recorded content
				// is in place when gr.DrawDrawing runs.
				DrawingGroup _drawingGroup = new DrawingGroup();
				using (DrawingContext dc = _drawingGroup.Open())
				{
					if (!isOnlyDrawing)
					{
						MouseCheckGeo = DrawClass.Rect_DrawRulerRect(InternalRenderSize, dc, DrawData.RulerSetting, isBarTop);
					}
					else
					{
						DrawClass.Rect_DrawRulerRect(ShapeExSize, dc, DrawData.RulerSetting, isBarTop);
					}
				}
				gr.DrawDrawing(_drawingGroup);
			}

			DrawingText(CHAR, gr, PData, internalSize, PROJECTDEFINE.BitmapFontInfo);
			base.FillNoneModeSelected(BACK, OUTLINE);
			base.OnRenderDrawing(gr, ShapeExSize, isOnlyDrawing);
		}

		/// <summary>
		/// Does the same work as OnRenderDrawing for a preview. It also takes on the given record
		/// and project, and sets the shadow effect on the parent canvas rather than on this
		/// control.
		/// </summary>
		public void OnRenderDrawingPreview(Canvas Parent, DrawRectRuler _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExSize, bool isOnlyDrawing = false)
		{
			ObjectData = DrawData = _DrawData;
			PData = _PData;
			Angle = DrawData.GraphicLayer.Angle;

			Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);

			Rect internalSize = new Rect();
			if (!isOnlyDrawing) internalSize = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
			else internalSize = ShapeExSize;

			FillSetting BACK = DrawData.GraphicLayer.Background[0];
			CharSetting CHAR = DrawData.GraphicLayer.Char[0];
			OUTLINE = DrawData.GraphicLayer.OutLine[0];

			if (BACK != null) SETBACK(BACK, gr, PData, internalSize, BlinkCnt);

			if (DrawData.RulerSetting != null)
			{
				ReferenceStruct refStruct = ReferenceFileFunc.Get_RefInfo(PData, ReferenceFileFunc.RECTRULER_BASE_FILTERING);
				bool isBarTop = false;
				if (refStruct != null)
				{
					if (refStruct.Default.ToBool()) isBarTop = true;
				}

				DrawingGroup _drawingGroup = new DrawingGroup();
				using (DrawingContext dc = _drawingGroup.Open())
				{
					if (!isOnlyDrawing)
					{
						MouseCheckGeo = DrawClass.Rect_DrawRulerRect(InternalRenderSize, dc, DrawData.RulerSetting, isBarTop);
					}
					else
					{
						DrawClass.Rect_DrawRulerRect(ShapeExSize, dc, DrawData.RulerSetting, isBarTop);
					}
				}
				gr.DrawDrawing(_drawingGroup);
			}

			DrawingText(CHAR, gr, PData, internalSize, PROJECTDEFINE.BitmapFontInfo);
			FillNoneModeSelected(BACK, OUTLINE);
			base.OnRenderDrawing(gr, ShapeExSize, isOnlyDrawing);
		}
		#region -   Pointer Over   -
		public override bool isMouseOverCheck(Point pt)
		{
			// The pointer is over the ruler when it falls within the stroke of the last rendered
			// ruler geometry at the ruler's line thickness. Unlike the half-ellipse version, this
			// check reads DrawData without a null check.
			if (DrawData.RulerSetting != null && MouseCheckGeo.StrokeContains(new Pen(Brushes.Blue, (double)DrawData.RulerSetting.LineThickness), pt)) return true;

			return base.isMouseOverCheck(pt);
		}
		#endregion
	}
}
