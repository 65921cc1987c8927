/*
 * Draws a special graphic as a WPF shape, taking its background, text and outline from appearance
 * slot 0 or slot 1. Load stores the graphic and project data, builds the address list and calls
 * RefreshItem. RefreshItem sets the key, group, angle, shadow and blink and then invalidates the
 * visual. OnRender and OnRenderDrawingPreview both pick a slot and draw the background, then the
 * text, then the base layer.
 */
namespace ClientSolution
{
	using GraphicDrawingPannelLibrary;
	using sydetro;
	using LibrarySolution;
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	public class GraphicSpecialEx : ShapeEx
	{
		#region SimulationExamples
		private LibrarySolution.ProjectData PData;
		public LibrarySolution.GraphicSpecial DrawData;
		/// <summary>
		/// Must run before the first render: OnRenderDrawing reads DrawData unguarded, and
		/// RefreshItem skips its work while DrawData is null.
		/// </summary>
		public void Load(LibrarySolution.GraphicSpecial _DrawData, LibrarySolution.ProjectData _PData)
		{
			this.ObjectData = DrawData = _DrawData;
			PData = _PData;
			this.AddressList = LibrarySolution.ObjectFunc.GetObjectAddressList(PData, DrawData);
			RefreshItem();



		}
		/// <summary>
		/// Needs both fields from Load, because the address list is rebuilt from them before the
		/// base class runs.
		/// </summary>
		public override void RefreshAddress()
		{
			this.AddressList = LibrarySolution.ObjectFunc.GetObjectAddressList(PData, DrawData);
			base.RefreshAddress();
		}
		public override void RefreshItem()
		{
			if (DrawData != null)
			{
				this.Key = DrawData.GraphicLayer.ObjectKey;
				this.GroupKey = DrawData.GraphicLayer.GroupID;
				this.Angle = DrawData.GraphicLayer.Angle;

				RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
				this.Effect = LibrarySolution.DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
				this.ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
				this.SimulationRefreshAction = (e) => { };
				// Redraws only if the graphic has one or more character settings; a null or empty
				// list causes no redraw.
				this.RefreshTextAction = (e) =>
				{
					if (DrawData.GraphicLayer.Char != null)

						if (DrawData.GraphicLayer.Char.Count > 0)
							this.InvalidateVisual();
				};
				this.InvalidateVisual();

			}
			base.RefreshItem();
		}
		protected override void OnRender(DrawingContext gr)
		{
			OnRenderDrawing(gr, this.ShapeExRenderSize);
		}
		public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
		{
			// A local render keeps only the size, placed at the origin. A drawing-only call keeps
			// the given position, for example (30,50,120,40) stays as it is.
			Rect originRect = new Rect();
			if (!isOnlyDrawing)
				originRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
			else
				originRect = ShapeExRenderSize;
			LibrarySolution.FillSetting mode = null;
			LibrarySolution.CharSetting ch = null;

			// Slot 0 is used only in edit mode with ALLONOFF set. Edit mode without the flag, and
			// every simulation mode, use slot 1.
			if (isSimulation == SimulationModes.NONE)
			{
				if (LibrarySolution.PROJECTDEFINE.ALLONOFF)
				{
					mode = DrawData.GraphicLayer.Background[0];
					ch = DrawData.GraphicLayer.Char[0];
					OUTLINE = DrawData.GraphicLayer.OutLine[0];
				}
				else
				{
					mode = DrawData.GraphicLayer.Background[1];
					ch = DrawData.GraphicLayer.Char[1];
					OUTLINE = DrawData.GraphicLayer.OutLine[1];
				}
			}
			else
			{
				mode = DrawData.GraphicLayer.Background[1];
				ch = DrawData.GraphicLayer.Char[1];
				OUTLINE = DrawData.GraphicLayer.OutLine[1];
			}

			// When the chosen fill setting is null, only the background is skipped; text and
			// outline are still handled.
			if (mode != null)
				SETBACK(mode, gr, PData, originRect, BlinkCnt);
			DrawingText(ch, gr, PData, originRect, LibrarySolution.PROJECTDEFINE.BitmapFontInfo);
			FillNoneModeSelected(mode, OUTLINE);
			// The base rendering runs last, so whatever it draws covers the background and text.
			base.OnRenderDrawing(gr, originRect, isOnlyDrawing);

		}
		
		/// <summary>
		/// Replaces this instance's bound data, which later normal renders will also use. The
		/// shadow is applied to Parent, and isON true means slot 0, otherwise slot 1.
		/// </summary>
		public void OnRenderDrawingPreview(Canvas Parent, LibrarySolution.GraphicSpecial _DrawData, LibrarySolution.ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isON, bool isOnlyDrawing = false)
		{
			this.ObjectData = DrawData = _DrawData;
			PData = _PData;

			Parent.Effect = LibrarySolution.DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
			Rect originRect = new Rect();
			if (!isOnlyDrawing)
				originRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
			else
				originRect = ShapeExRenderSize;
			LibrarySolution.FillSetting mode = null;
			LibrarySolution.CharSetting ch = null;


			if (isON)
			{
				mode = DrawData.GraphicLayer.Background[0];
				ch = DrawData.GraphicLayer.Char[0];
				OUTLINE = DrawData.GraphicLayer.OutLine[0];
			}
			else
			{
				mode = DrawData.GraphicLayer.Background[1];
				ch = DrawData.GraphicLayer.Char[1];
				OUTLINE = DrawData.GraphicLayer.OutLine[1];
			}
			if (mode != null)
				SETBACK(mode, gr, PData, originRect, BlinkCnt);
			DrawingText(ch, gr, PData, originRect, LibrarySolution.PROJECTDEFINE.BitmapFontInfo);
			FillNoneModeSelected(mode, OUTLINE);
			base.OnRenderDrawing(gr, originRect, isOnlyDrawing);

		}



		#endregion
	}
}
