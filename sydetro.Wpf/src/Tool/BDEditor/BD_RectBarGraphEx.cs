/*
 * Wraps a rectangular bar-graph drawing record as an editor shape. LoadData stores the record, and
 * RefreshItem copies its layer keys and wires callbacks that write point and group changes back
 * into it. Each render runs the shared calculation and drawing routines with sample data switched
 * on, and keeps the first geometry they report so that hit testing can use it.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using sydetro.Wpf.Extension;
using sydetro.Type;

using HelixToolkit.Wpf;
namespace sydetro.Wpf.Tool.BDEditor
{
	public class BD_RectBarGraphEx : ShapeEx
	{
		/// <summary>
		/// Holds the same object as ObjectData once LoadData has run.
		/// </summary>
		public BD_RectBarGraph DrawData;

		/// <summary>
		/// Holds the rectangle reported by the drawing routine; it is replaced on every render and
		/// read by isMouseOverCheck.
		/// </summary>
		private RectangleGeometry PreviewRectangleGeo = new RectangleGeometry();

		public BD_RectBarGraphEx() { }

		public override void LoadData(EditorCommStruct m_DrawData)
		{
			// The cast throws if the record is not a BD_RectBarGraph.
			this.ObjectData = this.DrawData = (BD_RectBarGraph)m_DrawData;

			RefreshItem();
		}

		public override void RefreshItem()
		{
			Key = DrawData.GraphicLayer.ObjectKey;
			GroupKey = DrawData.GraphicLayer.GroupKey;
			InternalPointChangeEvent = new Action<ShapeEx>(e => InternalPointChange(DrawData.GraphicLayer, e));

			EventGroupIDChanged = new Action<string>(e =>
			{
				if (DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e;
			});

			this.InvalidateVisual();
			base.RefreshItem();
		}
		
		protected override void OnRender(DrawingContext gr)
		{
			OnRenderDrawing(gr, ShapeExRenderSize);
		}
		
		public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = BDEditorViewTypes.Preview)
		{
			Rect ItemArea = new Rect();
			// Preview drawing moves the area to the origin at the same size; other view types draw
			// at the rect's own offset.
			if (isPreviewDrawing == BDEditorViewTypes.Preview) ItemArea = new Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
			else ItemArea = ShapeExSize;

			// The sample-data flag stays on only for the calculation and drawing below.
			DrawData.isSampleData = true;
			sydetro.Type.System_Drawing.BD_RectBarGraphCalCul(null, DrawData);

			ItemPaintArgs paintarg = new ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel, 1, 1), gr, isPreviewDrawing, new Action<List<Geometry>>(gg =>
			{
				// The routine's first geometry must be a RectangleGeometry. It is drawn with a
				// transparent fill and no pen, so nothing visible is added.
				PreviewRectangleGeo = (RectangleGeometry)gg[0];
				gr.DrawGeometry(Brushes.Transparent, null, PreviewRectangleGeo);
			}));

			sydetro.Type.System_Drawing.BD_RectBarGraphDraw(paintarg, ItemArea, DrawData, new BDEditorData() { Project = Frmmain.GetTag("project") as BD_Project });

			DrawData.isSampleData = false;
			base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
		}

		public override bool isMouseOverCheck(Point pt)
		{
			if (PreviewRectangleGeo.FillContains(pt)) return true;
			else if (PreviewRectangleGeo.StrokeContains(new Pen(DrawData.GraphicLayer.Background.FillColor.ToSolidColorBrush(), 4), pt)) return true;
			return base.isMouseOverCheck(pt);
		}

		public override EditorCommStruct GetDrawData()
		{
			return DrawData;
		}
	}
}
