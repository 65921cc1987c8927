/*
 * Draws a custom-drawn editor element as a filled rectangle with a white X across it, and
 * hit-tests against that rectangle. LoadData casts the shared editor data and calls RefreshItem,
 * which copies key, group and angle from the graphic layer and wires base-class callbacks that
 * write edits back to that same layer. OnRender hands off to OnRenderDrawing, which also stores
 * the rectangle that isMouseOverCheck later tests.
 */
using sydetro.Type;
using sydetro.Wpf.Tool.UI;
using System.Windows;
using System.Windows.Media;

namespace sydetro.Wpf.Tool.BDEditor
{
	public class BD_DrawCustomEx : ShapeEx
	{
		public BD_DrawCustom DrawData;

		/// <summary>
		/// Hit-test shape. Only non-preview drawing updates it, so before the first on-canvas
		/// render it holds an empty rectangle.
		/// </summary>
		RectangleGeometry PreviewRectangleGeo= new RectangleGeometry();
		public BD_DrawCustomEx()
			: base()
		{

		}

		public override void LoadData(EditorCommStruct m_DrawData)
		{
			// The cast throws if another EditorCommStruct subtype is passed. ObjectData and
			// DrawData then refer to the same object.
			ObjectData = DrawData = (BD_DrawCustom)m_DrawData;
			RefreshItem();

		}

		public override void RefreshItem()
		{
			Key = DrawData.GraphicLayer.ObjectKey;
			GroupKey = DrawData.GraphicLayer.GroupKey;
			Angle = DrawData.GraphicLayer.Angle;


			// Each refresh assigns these callbacks again, replacing the earlier handlers rather
			// than adding to them.
			InternalPointChangeEvent = e =>
			{
				InternalPointChange(DrawData.GraphicLayer, e);
			};
			EventGroupIDChanged = e =>
			{
                if ( DrawData.GraphicLayer.GroupKey != e ) DrawData.GraphicLayer.GroupKey = e;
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
			// On the canvas the shape is drawn in local coordinates from the origin. A preview
			// uses the given rectangle as is, keeping its offset.
			if (isPreviewDrawing == BDEditorViewTypes.None)
				ItemArea = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);				
			else
				ItemArea = ShapeExSize;

			if(isPreviewDrawing == BDEditorViewTypes.None)
			{
				// Only the on-canvas render stores the area, so drawing a preview never moves the
				// hit-test rectangle.
				PreviewRectangleGeo.Rect = ItemArea;
				gr.DrawRectangle(DrawData.GraphicLayer.Background.FillColor.ToSolidColorBrush(),null, ItemArea);
				gr.DrawLine(new Pen(Brushes.White, 2), ItemArea.TopLeft, ItemArea.BottomRight);
				gr.DrawLine(new Pen(Brushes.White, 2), ItemArea.TopRight, ItemArea.BottomLeft);
			}
			else
			{
				gr.DrawRectangle(DrawData.GraphicLayer.Background.FillColor.ToSolidColorBrush(),null, ItemArea);
				gr.DrawLine(new Pen(Brushes.White, 2), ItemArea.TopLeft, ItemArea.BottomRight);
				gr.DrawLine(new Pen(Brushes.White, 2), ItemArea.TopRight, ItemArea.BottomLeft);
			}

			base.OnRenderDrawing(gr,ShapeExSize, isPreviewDrawing);
		}

		public override bool isMouseOverCheck(Point pt)
		{
			if(PreviewRectangleGeo.FillContains(pt))
				return true;
			// A 4-unit pen makes points up to 2 units outside the edge count as hits.
			if(PreviewRectangleGeo.StrokeContains(new Pen(DrawData.GraphicLayer.Background.FillColor.ToSolidColorBrush(),4),pt))
				return true;
			

			return base.isMouseOverCheck(pt);
		}

		public override EditorCommStruct GetDrawData()
		{
			return DrawData;
		}

	}
}
