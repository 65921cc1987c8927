/*
 * Six WPF editor elements, one per figure kind (rounded rectangle, polygon, circle, text, chord,
 * arc), each wrap a figure record and keep it in step with user edits. LoadData casts the record
 * into DrawData and calls RefreshItem, which copies key, group and angle from the record's
 * GraphicLayer and installs delegate callbacks that write edits back into that same record.
 * Rendering goes from OnRender to OnRenderDrawing, which builds paint args and calls the matching
 * System_Drawing routine; a callback placed in those args receives a list of geometries, and the
 * element caches them. isMouseOverCheck hit-tests against those cached geometries, so it reflects
 * the latest render that invoked the callback. GetDrawData returns the live record, including
 * every change the callbacks made.
 */
using sydetro.Type;
using System;
using System.Windows;
using System.Windows.Media;
using static sydetro.Type.System_Drawing;

namespace sydetro.Wpf.Tool.BDEditor
{
    //BD_DrawRoundRectangleEx

    public class BD_DrawRoundRectangleEx : ShapeEx
    {
        /// <summary>
        /// The rounded-rectangle record this element edits; LoadData stores the same reference in
        /// ObjectData and GetDrawData returns it, so callback edits change what the caller holds.
        /// </summary>
        public sydetro.Type.BD_DrawRoundRectangle DrawData;
        /// <summary>
        /// Fill geometry from the last render, tested with FillContains; it starts as an empty
        /// geometry, so a hit test before the first render matches nothing instead of failing on
        /// null.
        /// </summary>
        private System.Windows.Media.RectangleGeometry RoundGeo = new System.Windows.Media.RectangleGeometry();
        /// <summary>
        /// Outline geometry from the last render, tested with a pen as thick as the outline line.
        /// </summary>
        private System.Windows.Media.RectangleGeometry RoundGeoOutLine = new System.Windows.Media.RectangleGeometry();
        /// <summary>
        /// Widened, invisible hit band around a thin outline; unlike the two fields above it starts
        /// null, so isMouseOverCheck skips it until a render with a thin outline creates it.
        /// </summary>
        private System.Windows.Media.RectangleGeometry GeoRectout = null;

        public BD_DrawRoundRectangleEx()
        {
        }

        /// <summary>
        /// The record must be a BD_DrawRoundRectangle: another type makes the cast throw, and null
        /// passes the cast but fails in RefreshItem when GraphicLayer is read.
        /// </summary>
        public override void LoadData(EditorCommStruct m_DrawData)
        {
            // ObjectData and DrawData end up holding the same record.
            this.ObjectData = DrawData = (BD_DrawRoundRectangle)m_DrawData;
            RefreshItem();
        }

        /// <summary>
        /// Re-syncs element state from DrawData and rewires the edit callbacks; each handler is
        /// assigned with =, so calling this again replaces earlier handlers instead of stacking
        /// duplicates.
        /// </summary>
        public override void RefreshItem()
        {
            // Identity, group and rotation are copied from the record on every refresh, so a
            // record changed from outside shows up after the next call.
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            Angle = DrawData.GraphicLayer.Angle;//沿用才顯示角度
            // These lambdas read DrawData when they run, not when they are created, so they follow
            // whichever record LoadData stored last.
            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            // The new group key is written into the record only when it differs, so an equal value
            // leaves the record untouched.
            EventGroupIDChanged = (string e) => { if (DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e; };
            EventRoundRadiusChange = (e) =>
            {
                // Clamps the edge rounding into 0..100 before storing it as float: 150 becomes
                // 100, -5 becomes 0, 42.5 stays 42.5; the redraw that follows makes the corner
                // change visible.
                if (e > 100) e = 100;
                if (e < 0) e = 0;
                DrawData.EdgeRound = (float)e;
                InvalidateVisual();
            };

            //角度微測
            EventShapeAngleSET = (e) =>
            {
                // Although wired to the shape-angle hooks, this handler loads EdgeRound into
                // PointEditValue, so for this figure the value being edited is the corner
                // rounding, not an angle.
                this.PointEditValue = DrawData.EdgeRound;
            };

            EventShapeAngleGET = (e) =>
            {
                // Records the current rounding into the args as the after-value.
                e.AfterShapeValue1 = DrawData.EdgeRound;
            };
            EventShapeAngleUndo = (e) =>
            {
                // Restores the rounding from the args' after-value; this path applies no 0..100
                // clamp and does not request a redraw itself.
                DrawData.EdgeRound = e.AfterShapeValue1;
            };

            EventAngleChanged = (e) =>
            {
                // Rotation changes are stored straight into the record so they persist with it.
                DrawData.GraphicLayer.Angle = e;
            };

            // Requests a redraw with the refreshed data before the base refresh runs.
            InvalidateVisual();
            base.RefreshItem();
        }

        /// <summary>
        /// WPF render entry point; it delegates to OnRenderDrawing with ShapeExRenderSize and the
        /// default InEdit mode.
        /// </summary>
        protected override void OnRender(System.Windows.Media.DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        /// <summary>
        /// In InEdit mode the element draws in its own local space, so only the size is kept and
        /// the origin moves to 0,0; any other view type uses the given rect as is, position
        /// included. Example: ShapeExSize (120,40,200,80) gives (0,0,200,80) in edit mode and
        /// (120,40,200,80) otherwise.
        /// </summary>
        public override void OnRenderDrawing(System.Windows.Media.DrawingContext gr, System.Windows.Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = BDEditorViewTypes.InEdit)
        {
            System.Windows.Rect rect = new System.Windows.Rect();
            if (isPreviewDrawing == BDEditorViewTypes.InEdit) rect = new System.Windows.Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else rect = ShapeExSize;
            // The callback given to the paint args receives a geometry list; index 0 is taken as
            // the fill and index 1 as the outline, and a list with fewer than two entries leaves
            // every cached geometry unchanged.
            sydetro.Type.ItemPaintArgs itemPaintArgs = new sydetro.Type.ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel, 1, 1), //打印
                                                                          gr,
                                                                          isPreviewDrawing,
                                                                          (gg) =>
                                                                          {
                                                                              if (gg.Count >= 2)
                                                                              {
                                                                                  // A null entry keeps the geometry from the previous
                                                                                  // render rather than clearing it, so the earlier
                                                                                  // shape still answers hit tests.
                                                                                  if (gg[0] != null)
                                                                                      RoundGeo = (RectangleGeometry)gg[0];

                                                                                  if (gg[1] != null)
                                                                                      RoundGeoOutLine = (RectangleGeometry)gg[1];

                                                                                  // For an outline thinner than OutlineSelectRange, an
                                                                                  // extra stroke widened by OutlineSelectRange is
                                                                                  // drawn with a transparent brush: it is invisible,
                                                                                  // but in WPF a transparent brush, unlike a null one,
                                                                                  // still counts for hit testing. This figure reads
                                                                                  // OutLine, while the others read FigureLine.
                                                                                  if (DrawData.GraphicLayer.OutLine.LineThickness < OutlineSelectRange)
                                                                                  {
                                                                                      if (RoundGeoOutLine != null)
                                                                                      {
                                                                                          // The band copies only the outline's Rect into a new
                                                                                          // geometry; when the line is at or above
                                                                                          // OutlineSelectRange, GeoRectout keeps whatever it
                                                                                          // held before.
                                                                                          GeoRectout = new System.Windows.Media.RectangleGeometry();
                                                                                          GeoRectout.Rect = RoundGeoOutLine.Rect;
                                                                                          // gr is captured from the enclosing call, so this
                                                                                          // stroke only lands in the output if the callback
                                                                                          // runs while that render pass is still open.
                                                                                          gr.DrawGeometry(null, new System.Windows.Media.Pen(Brushes.Transparent, DrawData.GraphicLayer.OutLine.LineThickness + OutlineSelectRange), GeoRectout);
                                                                                      }
                                                                                  }                                              
                                                                              }
                                                                          });

            //Call演算
            sydetro.Type.System_Drawing.BD_DrawRoundRectangleDraw(itemPaintArgs,
                                  rect,
                                  DrawData,
                                  new BDEditorData { Project = Frmmain.GetTag("project") as BD_Project });
            // The base drawing runs after the figure, so anything it draws is layered on top.
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }

        /// <summary>
        /// Tests the filled interior, then the outline at its real thickness, then the widened
        /// band; the first match returns true, and only when none match does the base check decide.
        /// </summary>
        public override bool isMouseOverCheck(Point pt)
        {
            if (RoundGeo != null)
            {
                if (RoundGeo.FillContains(pt))
                    return true;
            }
            if (RoundGeoOutLine != null)
            {
                // StrokeContains widens the geometry by the pen, so the pen uses the outline's
                // LineThickness to match what is visible.
                if (RoundGeoOutLine.StrokeContains(new Pen(Brushes.Black, DrawData.GraphicLayer.OutLine.LineThickness), pt))
                    return true;
            }
            if(GeoRectout != null)
            {
                // The band is tested at LineThickness + OutlineSelectRange, the same width it was
                // drawn with.
                if (GeoRectout.StrokeContains(new Pen(null, DrawData.GraphicLayer.OutLine.LineThickness + OutlineSelectRange), pt))
                    return true;
            }

            return base.isMouseOverCheck(pt);
        }

        /// <summary>
        /// Returns the record stored by LoadData, with all edits made through the callbacks.
        /// </summary>
        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }

    //BD_DrawPolygonEx
    public class BD_DrawPolygonEx : ShapeEx
    {
        /// <summary>
        /// The polygon record this element edits, shared with ObjectData and returned by
        /// GetDrawData.
        /// </summary>
        public sydetro.Type.BD_DrawPolygon DrawData;
        /// <summary>
        /// Fill, outline and hit band from the last render; all three start as empty geometries, so
        /// hit tests before the first render match nothing.
        /// </summary>
        private System.Windows.Media.PathGeometry GeoFill = new System.Windows.Media.PathGeometry();
        private System.Windows.Media.PathGeometry GeoOutLine = new System.Windows.Media.PathGeometry();
        private System.Windows.Media.PathGeometry GeoRectout = new System.Windows.Media.PathGeometry();
        public BD_DrawPolygonEx()
        {
        }

        /// <summary>
        /// The cast throws for any record that is not a BD_DrawPolygon.
        /// </summary>
        public override void LoadData(EditorCommStruct m_DrawData)
        {
            this.ObjectData = DrawData = (BD_DrawPolygon)m_DrawData;
            RefreshItem();
        }

        /// <summary>
        /// Only key, group, angle, point and group-change handlers are wired here; no radius or
        /// shape-value handlers are installed for polygons.
        /// </summary>
        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            Angle = DrawData.GraphicLayer.Angle;//沿用才顯示角度

            // Point edits are passed, together with the record's GraphicLayer, to the inherited
            // InternalPointChange.
            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            EventGroupIDChanged = (string e) => { if (DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e; };
            EventAngleChanged = (e) =>
            {
                DrawData.GraphicLayer.Angle = e;
            };

            InvalidateVisual();
            base.RefreshItem();
        }

        protected override void OnRender(System.Windows.Media.DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        /// <summary>
        /// Unlike the other figures, the polygon passes ShapeExSize unchanged in every view type,
        /// so its position is not reset to 0,0 in edit mode; (120,40,200,80) stays (120,40,200,80).
        /// </summary>
        public override void OnRenderDrawing(System.Windows.Media.DrawingContext gr, System.Windows.Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = BDEditorViewTypes.InEdit)
        {
            System.Windows.Rect rect = ShapeExSize;
            sydetro.Type.ItemPaintArgs itemPaintArgs = new sydetro.Type.ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel, 1, 1), //打印
                                                                          gr,
                                                                          isPreviewDrawing,
                                                                          (gg) =>
                                                                          {
                                                                              if (gg.Count >= 2)
                                                                              {
                                                                                  // A null entry clears the cached geometry here, so a
                                                                                  // missing fill or outline stops answering hit tests
                                                                                  // instead of keeping an old shape.
                                                                                  if (gg[0] != null)
                                                                                      GeoFill = (PathGeometry)gg[0];
                                                                                  else GeoFill = null;

                                                                                  if (gg[1] != null)
                                                                                      GeoOutLine = (PathGeometry)gg[1];
                                                                                  else GeoOutLine = null;

                                                                                  // The band is rebuilt only for a FigureLine thinner
                                                                                  // than OutlineSelectRange; a thicker line or a
                                                                                  // missing outline sets it to null, leaving the
                                                                                  // stroke test at real thickness on its own.
                                                                                  if (DrawData.GraphicLayer.FigureLine.LineThickness < OutlineSelectRange)
                                                                                  {
                                                                                      if (GeoOutLine != null)
                                                                                      {
                                                                                          // Clone gives the band its own geometry instance,
                                                                                          // separate from the cached outline.
                                                                                          GeoRectout = GeoOutLine.Clone();
                                                                                          // Drawn with a transparent brush so it stays
                                                                                          // invisible yet still counts for WPF hit testing.
                                                                                          gr.DrawGeometry(null, new System.Windows.Media.Pen(Brushes.Transparent, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), GeoRectout);
                                                                                      }
                                                                                      else
                                                                                          GeoRectout = null;
                                                                                  }
                                                                                  else GeoRectout = null;
                                                                              }
                                                                          });

            //Call演算
            sydetro.Type.System_Drawing.BD_DrawPolygonDraw(itemPaintArgs,
                                                rect,
                                                DrawData,
                                                new BDEditorData { Project = Frmmain.GetTag("project") as BD_Project });
            // The base drawing is layered over the polygon.
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }

        /// <summary>
        /// Tests fill, outline at FigureLine thickness, then the widened band, falling back to the
        /// base check.
        /// </summary>
        public override bool isMouseOverCheck(Point pt)
        {
            if (GeoFill != null)
            {
                if (GeoFill.FillContains(pt))
                    return true;
            }
            if (GeoOutLine != null)
            {
                if (GeoOutLine.StrokeContains(new Pen(Brushes.Black, DrawData.GraphicLayer.FigureLine.LineThickness), pt))
                    return true;
            }
            if (GeoRectout != null)
            {
                if (GeoRectout.StrokeContains(new Pen(null, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), pt))
                    return true;
            }
            return base.isMouseOverCheck(pt);
        }

        /// <summary>
        /// Returns the live polygon record.
        /// </summary>
        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }

    //BD_DrawCircleEx
    public class BD_DrawCircleEx : ShapeEx
    {
        /// <summary>
        /// The circle record this element edits; the three geometry fields below are public here,
        /// so outside code can read or replace them.
        /// </summary>
        public sydetro.Type.BD_DrawCircle DrawData;
        /// <summary>
        /// Cached fill ellipse from the last render; it starts empty so an early hit test matches
        /// nothing.
        /// </summary>
        public System.Windows.Media.EllipseGeometry EllipseFill = new System.Windows.Media.EllipseGeometry();
        public System.Windows.Media.EllipseGeometry EllipseOutline = new System.Windows.Media.EllipseGeometry();
        public System.Windows.Media.EllipseGeometry GeoRectout = new System.Windows.Media.EllipseGeometry();



        public BD_DrawCircleEx()
        {
        }

        /// <summary>
        /// The cast throws for any record that is not a BD_DrawCircle.
        /// </summary>
        public override void LoadData(EditorCommStruct m_DrawData)
        {
            this.ObjectData = DrawData = (BD_DrawCircle)m_DrawData;
            RefreshItem();
        }

        /// <summary>
        /// Wires key, group, angle and point edits only; no shape-value handlers are installed for
        /// the circle.
        /// </summary>
        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            Angle = DrawData.GraphicLayer.Angle;//沿用才顯示角度

            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            EventGroupIDChanged = (string e) => { if (DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e; };
            EventAngleChanged = (e) =>
            {
                DrawData.GraphicLayer.Angle = e;
            };

            InvalidateVisual();
            base.RefreshItem();
        }

        protected override void OnRender(System.Windows.Media.DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        /// <summary>
        /// Edit mode draws at the local origin with ShapeExSize's width and height; other view
        /// types keep the full rect.
        /// </summary>
        public override void OnRenderDrawing(System.Windows.Media.DrawingContext gr, System.Windows.Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = BDEditorViewTypes.InEdit)
        {
            System.Windows.Rect rect = new System.Windows.Rect();
            if (isPreviewDrawing == BDEditorViewTypes.InEdit) rect = new System.Windows.Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else rect = ShapeExSize;
            // Entries 0 and 1 are taken as the fill and outline ellipses; a null entry clears that
            // cache, and a list with fewer than two entries leaves all three fields as they were.
            sydetro.Type.ItemPaintArgs itemPaintArgs = new sydetro.Type.ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel, 1, 1), //打印
                                                                          gr,
                                                                          isPreviewDrawing,
                                                                          (gg) =>
                                                                          {
                                                                              if (gg.Count >= 2)
                                                                              {
                                                                                  if (gg[0] != null)
                                                                                      EllipseFill = (EllipseGeometry)gg[0];
                                                                                  else EllipseFill = null;

                                                                                  if (gg[1] != null)
                                                                                      EllipseOutline = (EllipseGeometry)gg[1];
                                                                                  else EllipseOutline = null;

                                                                                  // The threshold here is the literal 3 rather than
                                                                                  // OutlineSelectRange, while the band width still
                                                                                  // adds OutlineSelectRange; a FigureLine thickness of
                                                                                  // 2 builds the band, and 3 or more sets it to null.
                                                                                  if (DrawData.GraphicLayer.FigureLine.LineThickness < 3)
                                                                                  {
                                                                                      if (EllipseOutline != null)
                                                                                      {
                                                                                          // Cloned so the band is a separate ellipse from the
                                                                                          // cached outline, then stroked with a transparent
                                                                                          // pen so it is invisible yet hit-testable.
                                                                                          GeoRectout = EllipseOutline.Clone();
                                                                                          gr.DrawGeometry(null, new System.Windows.Media.Pen(Brushes.Transparent, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), GeoRectout);
                                                                                      }
                                                                                      else
                                                                                          GeoRectout = null;
                                                                                  }
                                                                                  else GeoRectout = null;
                                                                              }
                                                                          });

            //Call演算
            sydetro.Type.System_Drawing.BD_DrawCircleDraw(itemPaintArgs,
                                       rect,
                                       DrawData,
                                       new BDEditorData { Project = Frmmain.GetTag("project") as BD_Project });
            // The base drawing is layered over the circle.
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }

        /// <summary>
        /// Tests fill, outline at FigureLine thickness, then the widened band, and falls back to
        /// the base check.
        /// </summary>
        public override bool isMouseOverCheck(Point pt)
        {
            if (EllipseFill != null)
            {
                if (EllipseFill.FillContains(pt))
                    return true;
            }
            if (EllipseOutline != null)
            {
                if (EllipseOutline.StrokeContains(new Pen(Brushes.Black, DrawData.GraphicLayer.FigureLine.LineThickness), pt))
                    return true;
            }

            if (GeoRectout != null)
            {
                if (GeoRectout.StrokeContains(new Pen(null, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), pt))
                    return true;
            }

            return base.isMouseOverCheck(pt);
        }

        /// <summary>
        /// Returns the live circle record.
        /// </summary>
        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }

    //BD_DrawTextEx
    public class BD_DrawTextEx : ShapeEx
    {
        /// <summary>
        /// The text record this element edits.
        /// </summary>
        public sydetro.Type.BD_DrawText DrawData;
        /// <summary>
        /// Box used for hit testing the text; it starts as an empty rectangle because
        /// isMouseOverCheck uses it without a null check.
        /// </summary>
        private System.Windows.Media.RectangleGeometry PreviewRectangleGeo = new System.Windows.Media.RectangleGeometry();
        public BD_DrawTextEx()
        {
        }

        /// <summary>
        /// The cast throws for any record that is not a BD_DrawText.
        /// </summary>
        public override void LoadData(EditorCommStruct m_DrawData)
        {
            this.ObjectData = DrawData = (BD_DrawText)m_DrawData;
            RefreshItem();
        }

        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            Angle = DrawData.GraphicLayer.Angle;//沿用才顯示角度
            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            EventGroupIDChanged = (string e) => { if (DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e; };

            // A text refresh redraws only when the GraphicLayer has a Char block, its UseChar flag
            // is set and its data type is BD_CharDataType.Type; in any other case, such as a null
            // Char or UseChar false, the visual is left as it is.
            RefreshTextAction = (e) =>
            {
                if (DrawData.GraphicLayer.Char != null)
                {
                    if (DrawData.GraphicLayer.Char.UseChar)
                    {
                        if (DrawData.GraphicLayer.Char.Data.DataType == BD_CharDataType.Type)
                        {
                            InvalidateVisual();
                        }
                    }
                }
            };

            EventAngleChanged = (e) =>
            {
                DrawData.GraphicLayer.Angle = e;
            };

            InvalidateVisual();
            base.RefreshItem();
        }

        protected override void OnRender(System.Windows.Media.DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        /// <summary>
        /// Edit mode draws at the local origin with the given width and height; other view types
        /// keep the full rect.
        /// </summary>
        public override void OnRenderDrawing(System.Windows.Media.DrawingContext gr, System.Windows.Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = BDEditorViewTypes.InEdit)
        {
            System.Windows.Rect rect = new System.Windows.Rect();
            if (isPreviewDrawing == BDEditorViewTypes.InEdit) rect = new System.Windows.Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else rect = ShapeExSize;
            sydetro.Type.ItemPaintArgs itemPaintArgs = new sydetro.Type.ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel, 1, 1), //打印
                                                                          gr,
                                                                          isPreviewDrawing,
                                                                          (gg) =>
                                                                          {
                                                                              // Takes gg[0] without checking the count or null: an
                                                                              // empty list throws, a geometry of another type
                                                                              // throws on the cast, and a null entry leaves
                                                                              // PreviewRectangleGeo null for the next hit test.
                                                                              this.PreviewRectangleGeo = (RectangleGeometry)gg[0];
                                                                          });

            //Call演算
            sydetro.Type.System_Drawing.BD_DrawTextDraw(itemPaintArgs,
                                                      rect,
                                                      DrawData,
                                                      new BDEditorData { Project =Frmmain. GetTag("project") as BD_Project });
            // The base drawing is layered over the text.
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);

        }


        /// <summary>
        /// The box counts as hit inside it or within a stroke 4 units wide centred on its edge,
        /// which is 2 units on each side of the border; the pen's brush comes from the background
        /// fill colour.
        /// </summary>
        public override bool isMouseOverCheck(Point pt)
        {
            if (PreviewRectangleGeo.FillContains(pt))
                return true;
            else if (PreviewRectangleGeo.StrokeContains(new Pen(DrawData.GraphicLayer.Background.FillColor.ToSolidColorBrush(0), 4), pt))
                return true;
            return base.isMouseOverCheck(pt);
        }

        /// <summary>
        /// Returns the live text record.
        /// </summary>
        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }

    //BD_DrawChordEx
    public class BD_DrawChordEx : ShapeEx
    {
        /// <summary>
        /// The chord record this element edits.
        /// </summary>
        public sydetro.Type.BD_DrawChord DrawData;
        /// <summary>
        /// Fill, outline and band are held as GeometryGroup, matching the casts applied to the
        /// callback's entries; all three start empty.
        /// </summary>
        private System.Windows.Media.GeometryGroup MouseCheckFill = new System.Windows.Media.GeometryGroup();
        private System.Windows.Media.GeometryGroup MouseCheckOutline = new System.Windows.Media.GeometryGroup();
        private System.Windows.Media.GeometryGroup GeoRectout = new System.Windows.Media.GeometryGroup();

        public BD_DrawChordEx()
        {
        }

        /// <summary>
        /// The cast throws for any record that is not a BD_DrawChord.
        /// </summary>
        public override void LoadData(EditorCommStruct m_DrawData)
        {
            this.ObjectData = DrawData = (BD_DrawChord)m_DrawData;
            RefreshItem();
        }

        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            Angle = DrawData.GraphicLayer.Angle;//沿用才顯示角度

            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            EventGroupIDChanged = (string e) => { if (DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e; };

            // Start and end angles change independently, with NaN meaning keep the current value:
            // (NaN, 90) sets only EndAngle to 90 and (30, NaN) sets only StartAngle to 30. The
            // doubles are narrowed to float before the redraw.
            EventArcAnglChange = (start, end) =>
            {
                if (!double.IsNaN(start)) DrawData.StartAngle = (float)start;
                if (!double.IsNaN(end)) DrawData.EndAngle = (float)end;
                InvalidateVisual();
            };

            //角度微測
            EventShapeAngleSET = (e) =>
            {
                // Both angles are loaded into PointEditValue and PointEditValue2 for editing.
                this.PointEditValue = DrawData.StartAngle;
                this.PointEditValue2 = DrawData.EndAngle;
            };

            EventShapeAngleGET = (e) =>
            {
                // Records both current angles into the args as after-values.
                e.AfterShapeValue1 = DrawData.StartAngle;
                e.AfterShapeValue2 = DrawData.EndAngle;
            };
            EventShapeAngleUndo = (e) =>
            {
                // Restores both angles from the args' after-values; this path does not request a
                // redraw itself.
                DrawData.StartAngle = e.AfterShapeValue1;
                DrawData.EndAngle = e.AfterShapeValue2;
            };

            // Rotation of the whole figure is stored separately from the start and end angles.
            EventAngleChanged = (e) =>
            {
                DrawData.GraphicLayer.Angle = e;
            };

            InvalidateVisual();
            base.RefreshItem();
        }

        protected override void OnRender(System.Windows.Media.DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        /// <summary>
        /// Edit mode draws at the local origin with the given width and height; other view types
        /// keep the full rect.
        /// </summary>
        public override void OnRenderDrawing(System.Windows.Media.DrawingContext gr, System.Windows.Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = BDEditorViewTypes.InEdit)
        {
            System.Windows.Rect rect = new System.Windows.Rect();
            if (isPreviewDrawing == BDEditorViewTypes.InEdit) rect = new System.Windows.Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else rect = ShapeExSize;
            sydetro.Type.ItemPaintArgs itemPaintArgs = new sydetro.Type.ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel, 1, 1), //打印
                                                                          gr,
                                                                          isPreviewDrawing,
                                                                          (gg) =>
                                                                          {
                                                                              // Null entries clear the fill or outline caches, but
                                                                              // GeoRectout is never set to null here: when the
                                                                              // line is at or above OutlineSelectRange or the
                                                                              // outline is null, it keeps the band from an earlier
                                                                              // render.
                                                                              if (gg.Count >= 2)
                                                                              {
                                                                                  if (gg[0] != null)
                                                                                      MouseCheckFill = (GeometryGroup)gg[0];
                                                                                  else MouseCheckFill = null;

                                                                                  if (gg[1] != null)
                                                                                      MouseCheckOutline = (GeometryGroup)gg[1];
                                                                                  else MouseCheckOutline = null;

                                                                                  if (DrawData.GraphicLayer.FigureLine.LineThickness < OutlineSelectRange)
                                                                                  {
                                                                                      if (MouseCheckOutline != null)
                                                                                      {
                                                                                          // The cloned outline is stroked with a transparent
                                                                                          // pen widened by OutlineSelectRange, invisible yet
                                                                                          // hit-testable.
                                                                                          GeoRectout = MouseCheckOutline.Clone();
                                                                                          gr.DrawGeometry(null, new System.Windows.Media.Pen(Brushes.Transparent, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), GeoRectout);
                                                                                      }
                                                                                  }
                                                                              }
                                                                          });

            //Call演算
            sydetro.Type.System_Drawing.BD_DrawChordDraw(itemPaintArgs,
                                                rect,
                                                DrawData,
                                                new BDEditorData { Project = Frmmain.GetTag("project") as BD_Project });
            // The base drawing is layered over the chord.
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }

        /// <summary>
        /// Tests fill, outline at FigureLine thickness, then the band, and falls back to the base
        /// check.
        /// </summary>
        public override bool isMouseOverCheck(Point pt)
        {
            if (MouseCheckFill != null)
            {
                if (MouseCheckFill.FillContains(pt))
                    return true;
            }

            if (MouseCheckOutline != null)
            {
                if (MouseCheckOutline.StrokeContains(new Pen(Brushes.Black, DrawData.GraphicLayer.FigureLine.LineThickness), pt))
                    return true;
            }

            if (GeoRectout != null)
            {
                if (GeoRectout.StrokeContains(new Pen(null, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), pt))
                    return true;
            }

            return base.isMouseOverCheck(pt);
        }

        /// <summary>
        /// Returns the live chord record.
        /// </summary>
        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }

    //BD_DrawArcEx
    public class BD_DrawArcEx : ShapeEx
    {
        /// <summary>
        /// The arc record this element edits.
        /// </summary>
        public sydetro.Type.BD_DrawArc DrawData;
        /// <summary>
        /// Holds the single geometry captured for the arc; despite the name, isMouseOverCheck tests
        /// its stroke, not its fill.
        /// </summary>
        private System.Windows.Media.GeometryGroup MouseCheckFill = new System.Windows.Media.GeometryGroup();
        /// <summary>
        /// Widened hit band cloned from the arc geometry for thin lines; it starts empty.
        /// </summary>
        private System.Windows.Media.GeometryGroup GeoRectout = new System.Windows.Media.GeometryGroup();

        public BD_DrawArcEx()
        {
        }

        /// <summary>
        /// The cast throws for any record that is not a BD_DrawArc.
        /// </summary>
        public override void LoadData(EditorCommStruct m_DrawData)
        {
            this.ObjectData = DrawData = (BD_DrawArc)m_DrawData;
            RefreshItem();
        }

        public override void RefreshItem()
        {
            Key = DrawData.GraphicLayer.ObjectKey;
            GroupKey = DrawData.GraphicLayer.GroupKey;
            Angle = DrawData.GraphicLayer.Angle;//沿用才顯示角度

            InternalPointChangeEvent = (e) => { InternalPointChange(DrawData.GraphicLayer, e); };
            EventGroupIDChanged = (string e) => { if (DrawData.GraphicLayer.GroupKey != e) DrawData.GraphicLayer.GroupKey = e; };

            // Same rule as the chord: NaN keeps the current angle, so (NaN, 270) changes only
            // EndAngle, and the doubles are narrowed to float before the redraw.
            EventArcAnglChange = (start, end) =>
            {
                if (!double.IsNaN(start)) DrawData.StartAngle = (float)start;
                if (!double.IsNaN(end)) DrawData.EndAngle = (float)end;
                InvalidateVisual();
            };

            //角度微測
            EventShapeAngleSET = (e) =>
            {
                // Both arc angles are loaded into PointEditValue and PointEditValue2 for editing.
                this.PointEditValue = DrawData.StartAngle;
                this.PointEditValue2 = DrawData.EndAngle;
            };

            EventShapeAngleGET = (e) =>
            {
                // Records both current angles into the args as after-values.
                e.AfterShapeValue1 = DrawData.StartAngle;
                e.AfterShapeValue2 = DrawData.EndAngle;
            };
            EventShapeAngleUndo = (e) =>
            {
                // Restores both angles from the args without requesting a redraw here.
                DrawData.StartAngle = e.AfterShapeValue1;
                DrawData.EndAngle = e.AfterShapeValue2;
            };

            EventAngleChanged = (e) =>
            {
                DrawData.GraphicLayer.Angle = e;
            };

            InvalidateVisual();
            base.RefreshItem();
        }

        protected override void OnRender(System.Windows.Media.DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        /// <summary>
        /// Edit mode draws at the local origin with the given width and height; other view types
        /// keep the full rect.
        /// </summary>
        public override void OnRenderDrawing(System.Windows.Media.DrawingContext gr, System.Windows.Rect ShapeExSize, BDEditorViewTypes isPreviewDrawing = BDEditorViewTypes.InEdit)
        {
            System.Windows.Rect rect = new System.Windows.Rect();
            if (isPreviewDrawing == BDEditorViewTypes.InEdit) rect = new System.Windows.Rect(0, 0, ShapeExSize.Width, ShapeExSize.Height);
            else rect = ShapeExSize;
            sydetro.Type.ItemPaintArgs itemPaintArgs = new sydetro.Type.ItemPaintArgs(new GraphicData(Frmmain.ScreenSize, Frmmain.GetDrawPannel, 1, 1), //打印
                                                                          gr,
                                                                          isPreviewDrawing,
                                                                          (gg) =>
                                                                          {
                                                                              // Only index 0 is used: a list with at least one
                                                                              // entry supplies the arc geometry, and an empty list
                                                                              // clears it; a null entry 0 also casts to null and
                                                                              // clears it.
                                                                              if (gg.Count >= 1)
                                                                                  MouseCheckFill = (GeometryGroup)gg[0];
                                                                              else MouseCheckFill = null;

                                                                              // The band is rebuilt only for a FigureLine thinner
                                                                              // than OutlineSelectRange with a geometry present;
                                                                              // otherwise GeoRectout keeps the band from an
                                                                              // earlier render.
                                                                              if (DrawData.GraphicLayer.FigureLine.LineThickness < OutlineSelectRange)
                                                                              {
                                                                                  if (MouseCheckFill != null)
                                                                                  {
                                                                                      GeoRectout = MouseCheckFill.Clone();
                                                                                      gr.DrawGeometry(null, new System.Windows.Media.Pen(Brushes.Transparent, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), GeoRectout);
                                                                                  }
                                                                              }
                                                                          });

            //Call演算
            sydetro.Type.System_Drawing.BD_DrawArcDraw(itemPaintArgs,
                                                rect,
                                                DrawData,
                                                new BDEditorData { Project = Frmmain.GetTag("project") as BD_Project });
            base.OnRenderDrawing(gr, ShapeExSize, isPreviewDrawing);
        }

        /// <summary>
        /// There is no fill test: the arc counts as hit only within its stroke at the real line
        /// thickness or within the widened band, and otherwise the base check decides.
        /// </summary>
        public override bool isMouseOverCheck(Point pt)
        {
            if (MouseCheckFill != null)
            {
                if (MouseCheckFill.StrokeContains(new Pen(Brushes.Black, DrawData.GraphicLayer.FigureLine.LineThickness), pt))
                    return true;
            }

            if (GeoRectout != null)
            {
                if (GeoRectout.StrokeContains(new Pen(null, DrawData.GraphicLayer.FigureLine.LineThickness + OutlineSelectRange), pt))
                    return true;
            }

            return base.isMouseOverCheck(pt);
        }

        /// <summary>
        /// Returns the live arc record.
        /// </summary>
        public override EditorCommStruct GetDrawData()
        {
            return DrawData;
        }
    }
}
