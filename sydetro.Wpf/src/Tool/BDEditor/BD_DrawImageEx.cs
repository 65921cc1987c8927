/*
 * Places an image element on the editor canvas and makes it selectable. It follows the same cycle
 * as the other shapes: LoadData casts and calls RefreshItem, RefreshItem syncs key, group and
 * angle and wires write-back callbacks, and rendering goes through BD_DrawImageDraw. The paint
 * callback hands back fill and outline geometry, which isMouseOverCheck tests. A transparent
 * widened outline helps when the frame line is thin.
 */
using sydetro.Type;
using static sydetro.Type.System_Drawing;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
	public class BD_DrawImageEx : ShapeEx
	{
		public BD_DrawImage DrawData;
		/// <summary>
		/// Set by the paint callback after each draw, and null when the drawing returns no geometry
		/// for that slot.
		/// </summary>
		GeometryGroup MouseCheckFill = new GeometryGroup();
		GeometryGroup MouseCheckOutline = new GeometryGroup();

		/// <summary>
		/// Clone of the outline, refreshed only when the line thickness is below
		/// OutlineSelectRange.
		/// </summary>
		GeometryGroup GeoRectout = new GeometryGroup();
		public BD_DrawImageEx()
			: base()
		{

		}

		public override void LoadData(EditorCommStruct m_DrawData)
		{
			// Throws if the data is not a BD_DrawImage. The field and ObjectData share one
			// instance.
			ObjectData = DrawData = (BD_DrawImage)m_DrawData;
			RefreshItem();
		}





		public override void RefreshItem()
		{

			Key = DrawData.GraphicLayer.ObjectKey;
			GroupKey = DrawData.GraphicLayer.GroupKey;
			Angle = DrawData.GraphicLayer.Angle;

			// The callbacks capture DrawData itself, so later edits go to whatever object DrawData
			// holds when they fire.
			InternalPointChangeEvent = e =>
			{
				InternalPointChange(DrawData.GraphicLayer, e);
			};

			
			EventGroupIDChanged = e =>
			{
				if(DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e;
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
			OnRenderDrawing(gr,this.ShapeExRenderSize);
		}

		public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = BDEditorViewTypes.None)
		{
			Rect ItemArea;
			// In preview mode the caller's rectangle, including its offset, is used as is. On the
			// canvas the drawing starts at the local origin.
			if(isPreviewDrawing == BDEditorViewTypes.None)
				ItemArea = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
			else
				ItemArea = ShapeExSize;

		

			// Index 0 is the fill and index 1 the outline. A list shorter than two leaves the
			// earlier hit-test geometry unchanged.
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

					// With thickness 1 and a range r, the transparent selection stroke is 1 + r
					// wide, while thicker lines rely on their own stroke.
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


			// The project passed along is read from the main form's "project" tag; the as cast
			// yields null if the tag holds another type.
			BD_DrawImageDraw(itempaintArgs, ItemArea, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as BD_Project });

			base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
		}
		/// <summary>
		/// Returns true on the first of fill, real-width outline or widened outline that contains
		/// the point, otherwise defers to the base check.
		/// </summary>
		public override bool isMouseOverCheck(Point pt)
		{
			if(MouseCheckFill != null)
			{
				if(MouseCheckFill.FillContains(pt))
					return true;
			}

			if(MouseCheckOutline != null)
			{
				if(MouseCheckOutline.StrokeContains(new Pen(Brushes.Black,DrawData.GraphicLayer.FigureLine.LineThickness),pt))
					return true;
			}

			if(GeoRectout != null)
			{
				if(GeoRectout.StrokeContains(new Pen(null,DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange),pt))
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
