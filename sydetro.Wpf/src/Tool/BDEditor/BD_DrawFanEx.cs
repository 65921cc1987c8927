/*
 * Shows a fan (arc) shape in the editor and lets the user select it and edit its start and end
 * angles. LoadData casts the shared data and calls RefreshItem, which copies identity fields and
 * wires callbacks for angle edits, group key, rotation and the before/after values used for undo.
 * Rendering is delegated to BD_DrawFanDraw through an ItemPaintArgs whose callback receives the
 * drawn fill and outline geometry. These are kept as fields and used by isMouseOverCheck. Thin
 * outlines also get a wider transparent stroke so they are easier to click.
 */
using HelixToolkit.Wpf;
using sydetro.Type;
using static sydetro.Type.System_Drawing;
using sydetro.Wpf.Tool.UI;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Brush = System.Windows.Media.Brush;
using MessageBox = System.Windows.MessageBox;

namespace sydetro.Wpf.Tool.BDEditor
{
	public class BD_DrawFanEx : ShapeEx
	{
		public BD_DrawFan DrawData;

		/// <summary>
		/// The paint callback replaces these after each draw, and sets them to null when the
		/// drawing reports no geometry.
		/// </summary>
		GeometryGroup MouseCheckFill = new GeometryGroup();
		GeometryGroup MouseCheckOutline = new GeometryGroup();

		/// <summary>
		/// Widened outline used for selection. It is refreshed only when the line is thinner than
		/// OutlineSelectRange; otherwise it keeps its previous value, which starts as an empty
		/// group.
		/// </summary>
		GeometryGroup GeoRectout = new GeometryGroup();

		public BD_DrawFanEx()
			: base()
		{
		}
		public override void LoadData(EditorCommStruct m_DrawData)
		{
			ObjectData = DrawData = (BD_DrawFan)m_DrawData;


			RefreshItem();

		}

		public override void RefreshItem()
		{
			Key = DrawData.GraphicLayer.ObjectKey;
			GroupKey = DrawData.GraphicLayer.GroupKey;
			Angle = DrawData.GraphicLayer.Angle;


			InternalPointChangeEvent=e=>
			{
				InternalPointChange(DrawData.GraphicLayer, e);
			};


			EventGroupIDChanged = e =>
			{
				if(DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e;
			};


			// NaN means leave that angle unchanged, so one end of the arc can be set without the
			// other. Values are narrowed to float.
			EventArcAnglChange = (start,end) =>
			{
				if (!double.IsNaN(start))
					DrawData.StartAngle = (float)start;

				if (!double.IsNaN(end))
					DrawData.EndAngle = (float)end;

				this.InvalidateVisual();
			};

			// SET loads the current angles into the point-edit fields, GET writes them into the
			// event args, and Undo assigns them back from the args' AfterShapeValue1 and
			// AfterShapeValue2.
			EventShapeAngleSET = e =>
			{
				PointEditValue = DrawData.StartAngle;
				PointEditValue2 = DrawData.EndAngle;
			};

			EventShapeAngleGET = e =>
			{
				e.AfterShapeValue1 = DrawData.StartAngle;
				e.AfterShapeValue2 = DrawData.EndAngle;
			};

			EventShapeAngleUndo = e =>
			{
				DrawData.StartAngle = e.AfterShapeValue1;
				DrawData.EndAngle = e.AfterShapeValue2;
			};

			EventAngleChanged = e =>
			{
				DrawData.GraphicLayer.Angle = e;
			};

			this.InvalidateVisual();
			base.RefreshItem();

		}

		protected override void OnRender(DrawingContext gr)
		{
			OnRenderDrawing(gr, ShapeExRenderSize);
		}

		public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = BDEditorViewTypes.None)
		{
			Rect ItemArea = new Rect();
			if(isPreviewDrawing == BDEditorViewTypes.None)
				ItemArea = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
			else
				ItemArea = ShapeExSize;

			// The callback expects the fill geometry at index 0 and the outline at index 1. With
			// fewer than two entries, the previous hit-test shapes stay in place. A
			// non-GeometryGroup entry makes the cast throw.
			ItemPaintArgs itempaintArgs = new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel), gr, isPreviewDrawing, delegate(List<Geometry> gg)
			{
				if(gg.Count >= 2)
				{
					if(gg[0] != null)
						MouseCheckFill = (GeometryGroup)gg[0];
					else
						MouseCheckFill = null;
					if(gg[1] != null)
						MouseCheckOutline = (GeometryGroup)gg[1];
					else
						MouseCheckOutline = null;

					// For thickness t below range r, an extra stroke t + r wide is drawn over a
					// clone of the outline. Its Transparent brush draws nothing visible but still
					// takes part in WPF hit testing.
					if(DrawData.GraphicLayer.FigureLine.LineThickness < OutlineSelectRange)
					{
						if(MouseCheckOutline != null)
						{
							GeoRectout = MouseCheckOutline.Clone();
							gr.DrawGeometry(null, new Pen(Brushes.Transparent, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), GeoRectout);
						}
					}
				}
			}, null);

			
			//아크
			BD_DrawFanDraw(itempaintArgs, ItemArea, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as BD_Project });

			base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
		}

		/// <summary>
		/// Checks run in order: fill, then outline at the real thickness, then the widened outline,
		/// then the base check.
		/// </summary>
		public override bool isMouseOverCheck(Point pt)
		{
			if(MouseCheckFill!=null)
			{
				if(MouseCheckFill.FillContains(pt))
					return true;
			}
			if(MouseCheckOutline!=null)
			{
				if(MouseCheckOutline.StrokeContains(new Pen(Brushes.Black, DrawData.GraphicLayer.FigureLine.LineThickness), pt))
					return true;
			}
			if(GeoRectout!=null)
			{
				// A pen with no brush still has a width, which is all StrokeContains needs.
				if(GeoRectout.StrokeContains(new Pen(null, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), pt))
					return true;
			}

			return base.isMouseOverCheck(pt);
		}

		public override EditorCommStruct GetDrawData()
		{
			return DrawData;
		}

	}
}
