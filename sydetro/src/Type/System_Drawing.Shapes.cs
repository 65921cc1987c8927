/*
 * Draws editor items (a rotating dial, a panel, lines, polylines, rectangles, rounded rectangles,
 * polygons, circles, text and chords) into a target rectangle through an ItemPaintArgs painter
 * that runs in either WPF or GDI mode. Each draw method first resolves its area: a DrawArea with
 * zero width and zero height falls back to the item's stored GraphicLayer rectangle. In GDI mode,
 * drawing is wrapped by Var.RenderTempData and Var.RenderOption before it and
 * Var.RenderTempResetData after it. Most shape methods pass GraphicLayer through ScriptDataCheck
 * and take colours, lines and fills from the returned layer, but the fill angle still comes from
 * the unchecked layer. When the view type is Normal and paint.itemGeometry is set, each method
 * hands back the geometry it drew so the caller can use it as the item's hit region.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Effects;

using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


using Point = System.Windows.Point;
using Color = System.Drawing.Color;

namespace sydetro.Type
{
    /// <summary>
    /// draw流程 : 
    /// ScriptDataCheck後Script替換原始資料
    /// </summary>
    public static partial class System_Drawing
    {
        /// <summary>
        /// Draws three stacked fills (back, middle, fore) inside the largest square centred in the
        /// area, but only on the WPF path. On the GDI path it passes the area and the item's Pannel
        /// to UIRefresh and draws nothing itself.
        /// </summary>
        public static void BD_RotateAnimationDraw(ItemPaintArgs paint, Rect DrawArea, BD_RotateAnimation item, BDEditorData Data) {
            BD_RotateAnimation theItem = item;
            // Only the case where both width and height are zero triggers the fallback; a
            // rectangle that is zero in just one dimension is kept as given.
            if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                DrawArea = new Rect(
                    theItem.GraphicLayer.Rect_X,
                    theItem.GraphicLayer.Rect_Y,
                    theItem.GraphicLayer.Rect_Width,
                    theItem.GraphicLayer.Rect_Height);
            }
            Rect item_Rect = DrawArea;
            // Every GDI branch in this file opens with RenderTempData then RenderOption and closes
            // with RenderTempResetData after drawing. Any return added between the two leaves the
            // graphics state unreset.
            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            switch(paint.DrawType) {
                case BDEditorDrawTypes.WPF:
                    // The diameter is the shorter side, so the square stays inside the area.
                    // Example: area (0,0,200,100) has centre (100,50) and diameter 100, which
                    // gives the square (50,0,100,100).
                    Point p1 = item_Rect.CenterPoint();
                    double ButtonDiameter_W = Math.Min(item_Rect.Width, item_Rect.Height);
                    Rect item_ButtonRect = new Rect(p1.X - (ButtonDiameter_W / 2), p1.Y - (ButtonDiameter_W / 2), ButtonDiameter_W, ButtonDiameter_W);
                    // Margins are percentages of the diameter. Back_Margin 10 with diameter 100
                    // passes 10 to Compact; the three rectangles differ only by their margin.
                    Rect back_Rect = item_ButtonRect.Compact(ButtonDiameter_W * (theItem.Back_Margin * 0.01));
                    Rect middle_Rect = item_ButtonRect.Compact(ButtonDiameter_W * (theItem.Middle_Margin * 0.01));
                    Rect fore_Rect = item_ButtonRect.Compact(ButtonDiameter_W * (theItem.Fore_Margin * 0.01));

                    // The fills are painted in order back, middle, fore, so each later fill is
                    // drawn over the earlier ones; reordering these calls changes what shows on
                    // top.
                    BD_FillSetting backward = theItem.Backward;
                    paint.FillRectangle(TransFillBrush(paint, back_Rect, backward, theItem.GraphicLayer.Angle),back_Rect, false);
                    BD_FillSetting middleFill = theItem.Middle;
                    paint.FillRectangle(TransFillBrush(paint, middle_Rect, middleFill, theItem.GraphicLayer.Angle),middle_Rect, false);
                    BD_FillSetting foreward = theItem.Foreward;
                    paint.FillRectangle(TransFillBrush(paint, fore_Rect, foreward, theItem.GraphicLayer.Angle),fore_Rect, false);
                    break;
                case BDEditorDrawTypes.GDI:
                    // Here item.Pannel is passed; item and theItem are the same object.
                    UIRefresh(paint, item_Rect, item.Pannel);
                    break;
            }

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempResetData(paint.g);
            }
            // Previews register no geometry. The rectangle reported is the full area, not the
            // centred square the fills use.
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                if(paint.itemGeometry != null) {
                    paint.itemGeometry(new List<Geometry>() {
 
                        new RectangleGeometry(){
                             Rect=item_Rect
                        }
                    });
                }
            }

        }
        public static void BD_PannelCalCul(ItemPaintArgs paint, BD_Pannel item)
        {

        }
        /// <summary>
        /// Fills the area with one group's image fill and then draws the layer's outline. Which
        /// group is used depends on the draw mode.
        /// </summary>
        public static void BD_PannelDraw(ItemPaintArgs paint, Rect DrawArea, BD_Pannel item, BDEditorData Data) {
            BD_Pannel theItem = item;
            if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                DrawArea = new Rect((float)theItem.GraphicLayer.Rect_X,
                    (float)theItem.GraphicLayer.Rect_Y,
                    (float)theItem.GraphicLayer.Rect_Width,
                    (float)theItem.GraphicLayer.Rect_Height);
            }
            Rect item_Rect = DrawArea;
            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }
            BD_FillSetting Fill=null;
            switch(paint.DrawType) {
                case BDEditorDrawTypes.WPF:
                    // WPF always takes the first group and ignores SelectIndex.
                    if(item.Groups != null && item.Groups.Count > 0) Fill = item.Groups[0].Image.FigureFill;
                    break;
                case BDEditorDrawTypes.GDI:
                    if(item.Groups != null && item.Groups.Count > 0) {
                        // GDI uses the selected group when SelectIndex is in range and otherwise
                        // falls back to group 0. For example, with 3 groups and SelectIndex 5 it
                        // uses group 0.
                        if(item.SelectIndex != -1 && item.SelectIndex < item.Groups.Count) {
                            Fill = item.Groups[item.SelectIndex].Image.FigureFill;
                        } else {
                            Fill = item.Groups[0].Image.FigureFill;
                        }
                    }
                    break;
            }
            // Fill stays null when Groups is null or empty, and it is passed to TransFillBrush as
            // it is.
            paint.FillRectangle(TransFillBrush(paint, item_Rect, Fill, theItem.GraphicLayer.Angle), item_Rect, false);


            // The outline comes straight from GraphicLayer with no ScriptDataCheck. A null outline
            // or LineUse false skips it.
            BD_LineSetting outLine = theItem.GraphicLayer.OutLine;
            if(outLine != null && outLine.LineUse) paint.DrawRectangle(item_Rect, outLine.LineColor, outLine.LineThickness, outLine.LineDashStyle);
            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempResetData(paint.g);
            }
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                if(paint.itemGeometry != null) {
                    paint.itemGeometry(new List<Geometry>() {
 
                        new RectangleGeometry(){
                             Rect=item_Rect
                        }
                    });
                }
            }

        }
        public static void BD_TextDisplayCalCul(ItemPaintArgs paint, BD_TextDisplay item)
        {

        }
        /// <summary>
        /// Resolves the area and sets and resets GDI state with nothing drawn in between. In Normal
        /// view it reports the area as the item's rectangle geometry.
        /// </summary>
        public static void BD_TextDisplayDraw(ItemPaintArgs paint, Rect DrawArea, BD_TextDisplay item, BDEditorData Data) {
            BD_TextDisplay theItem = item;
            if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                DrawArea = new Rect((float)theItem.GraphicLayer.Rect_X,
                    (float)theItem.GraphicLayer.Rect_Y,
                    (float)theItem.GraphicLayer.Rect_Width,
                    (float)theItem.GraphicLayer.Rect_Height);
            }
            Rect item_Rect = DrawArea;
            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempResetData(paint.g);
            }
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                if(paint.itemGeometry != null) {
                    paint.itemGeometry(new List<Geometry>() {
 
                        new RectangleGeometry(){
                             Rect=item_Rect
                        }
                    });
                }
            }

        }


        public static void BD_ImageDisplayCalCul(ItemPaintArgs paint, BD_ImageDisplay item)
        {

        }
        /// <summary>
        /// Same flow as the text display: it resolves the area, brackets GDI state and reports the
        /// area as geometry, with no drawing calls.
        /// </summary>
        public static void BD_ImageDisplayDraw(ItemPaintArgs paint, Rect DrawArea, BD_ImageDisplay item, BDEditorData Data) {
            BD_ImageDisplay theItem = item;
            if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                DrawArea = new Rect((float)theItem.GraphicLayer.Rect_X,
                    (float)theItem.GraphicLayer.Rect_Y,
                    (float)theItem.GraphicLayer.Rect_Width,
                    (float)theItem.GraphicLayer.Rect_Height);
            }
            Rect item_Rect = DrawArea;
            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempResetData(paint.g);
            }
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                if(paint.itemGeometry != null) {
                    paint.itemGeometry(new List<Geometry>() {
 
                        new RectangleGeometry(){
                             Rect=item_Rect
                        }
                    });
                }
            }

        }


        public static void BD_DatagridCalCul(ItemPaintArgs paint, BD_Datagrid item)
        {

        }
        /// <summary>
        /// Same flow as the text display: area resolution, the GDI state bracket and rectangle
        /// geometry in Normal view, with no drawing calls.
        /// </summary>
        public static void BD_DatagridDraw(ItemPaintArgs paint, Rect DrawArea, BD_Datagrid item, BDEditorData Data) {
            BD_Datagrid theItem = item;
            if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                DrawArea = new Rect((float)theItem.GraphicLayer.Rect_X,
                    (float)theItem.GraphicLayer.Rect_Y,
                    (float)theItem.GraphicLayer.Rect_Width,
                    (float)theItem.GraphicLayer.Rect_Height);
            }
            Rect item_Rect = DrawArea;
            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempResetData(paint.g);
            }
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                if(paint.itemGeometry != null) {
                    paint.itemGeometry(new List<Geometry>() {
 
                        new RectangleGeometry(){
                             Rect=item_Rect
                        }
                    });
                }
            }

        }


        public static void BD_TableCalCul(ItemPaintArgs paint, BD_Table item)
        {

        }
        /// <summary>
        /// Same flow as the text display: area resolution, the GDI state bracket and rectangle
        /// geometry in Normal view, with no drawing calls.
        /// </summary>
        public static void BD_TableDraw(ItemPaintArgs paint, Rect DrawArea, BD_Table item, BDEditorData Data) {
            BD_Table theItem = item;
            if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                DrawArea = new Rect((float)theItem.GraphicLayer.Rect_X,
                    (float)theItem.GraphicLayer.Rect_Y,
                    (float)theItem.GraphicLayer.Rect_Width,
                    (float)theItem.GraphicLayer.Rect_Height);
            }
            Rect item_Rect = DrawArea;
            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempResetData(paint.g);
            }
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                if(paint.itemGeometry != null) {
                    paint.itemGeometry(new List<Geometry>() {
 
                        new RectangleGeometry(){
                             Rect=item_Rect
                        }
                    });
                }
            }

        }

        /// <summary>
        /// Draws a straight line between the first two entries of GraphicLayer.Point, with start
        /// and end pointer shapes. When FigureLine.LineUse is false nothing is drawn and no
        /// geometry is reported, so the line gets no hit region.
        /// </summary>
        public static void BD_DrawLineDraw(ItemPaintArgs paint, Rect DrawArea, BD_DrawLine item, BDEditorData Data) {
            BD_DrawLine theItem = item;

            HwCommList<Point> linePointList = PointTrans(theItem.GraphicLayer.Point);
            Color lineColor = theItem.GraphicLayer.FigureLine.LineColor;

            Point p1 = new Point();
            Point p2 = new Point();
            bool sidesLineisVaild = theItem.GraphicLayer.FigureLine.LineUse;
            // Pointer size grows with line thickness. Thickness 2 gives 5 + 6 = 11.
            double ShapeSize = 5 + (theItem.GraphicLayer.FigureLine.LineThickness * 3);


            if(sidesLineisVaild) {
                //基礎物件
                if(paint.isPreviewDrawing == BDEditorViewTypes.DragPreview) {
                    // For a drag preview, the stored points are shifted by how far DrawArea has
                    // moved from the stored rectangle. With the layer at (10,20) and DrawArea at
                    // (40,25), the shift is (30,5), so the point (12,22) becomes (42,27).
                    Rect anchRect = new Rect(theItem.GraphicLayer.Rect_X, theItem.GraphicLayer.Rect_Y, theItem.GraphicLayer.Rect_Width, theItem.GraphicLayer.Rect_Height);
                    double x_diff = DrawArea.X - anchRect.X;
                    double y_diff = DrawArea.Y - anchRect.Y;
                    p1 = new Point((float)linePointList[0].X + (float)x_diff, (float)linePointList[0].Y + (float)y_diff);
                    p2 = new Point((float)linePointList[1].X + (float)x_diff, (float)linePointList[1].Y + (float)y_diff);
                } else if(paint.isPreviewDrawing == BDEditorViewTypes.SettingPreview) {
                    // For a settings preview, the endpoints become DrawArea's top-left and
                    // bottom-right corners. The line is always drawn as that diagonal, whatever
                    // direction the stored points had.
                    p1 = new Point(DrawArea.X, DrawArea.Y);
                    p2 = new Point(DrawArea.X + DrawArea.Width, DrawArea.Y + DrawArea.Height);

                } else {
                    // In the normal view, the points are made relative to DrawArea's origin. The
                    // point (50,60) with DrawArea at (10,20) becomes (40,40).
                    p1 = new Point((float)linePointList[0].X - (float)DrawArea.X, (float)linePointList[0].Y - (float)DrawArea.Y);
                    p2 = new Point((float)linePointList[1].X - (float)DrawArea.X, (float)linePointList[1].Y - (float)DrawArea.Y);
                }
                if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                    DrawArea = new Rect(theItem.GraphicLayer.Rect_X, theItem.GraphicLayer.Rect_Y, theItem.GraphicLayer.Rect_Width, theItem.GraphicLayer.Rect_Height);
                }

                if(paint.DrawType == BDEditorDrawTypes.GDI) {
                    Var.RenderTempData(paint.g);
                    Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
                }

                // Line colour, thickness, dash and pointer shapes come from the checked layer. The
                // point positions above come from the unchecked GraphicLayer.
                BD_GraphicsLayer Layer = ScriptDataCheck(paint, theItem.GraphicLayer);
                bool transform = true;
                // DrawLine receives both pointer styles and ShapeSize along with the endpoints,
                // and the same transform flag as the pointer calls below.
                paint.DrawLine(p1, p2, new GraphPenStyle(true, Layer.FigureLine.LineColor, Layer.FigureLine.LineThickness, Layer.FigureLine.LineDashStyle), Layer.StartPointShape.PointStyle, Layer.EndPointShape.PointStyle, ShapeSize, transform, false);

                //物件特殊
                DrawResult shapeResult1 = paint.DrawShapePointer(p1, p2, Layer.StartPointShape, true, ShapeSize, transform);
                // Both pointers take the same p1 to p2 pair; the boolean tells DrawShapePointer
                // whether it is drawing the start (true) or the end (false) pointer.
                DrawResult shapeResult2 = paint.DrawShapePointer(p1, p2, Layer.EndPointShape, false, ShapeSize, transform);

                if(paint.DrawType == BDEditorDrawTypes.GDI) {
                    Var.RenderTempResetData(paint.g);
                }

                //設置物件感應區
                if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                    if(paint.itemGeometry != null) {
                        // The hit region is the bare line plus the geometry of both pointer
                        // shapes, as returned by DrawShapePointer.
                        LineGeometry lineGeo = new LineGeometry(p1, p2);
                        paint.itemGeometry(new List<Geometry>() { lineGeo, shapeResult1.GeoData, shapeResult2.GeoData });
                    }
                }
            }
        }
        /// <summary>
        /// Draws a polyline through every entry of GraphicLayer.Point, with pointer shapes at both
        /// ends. It maps points the same way in all three view modes, but a settings preview
        /// rescales the whole point set to fit DrawArea.
        /// </summary>
        public static void BD_DrawMultiLineDraw(ItemPaintArgs paint, Rect DrawArea, BD_DrawMultiLine item, BDEditorData Data) {
            BD_DrawMultiLine theItem = item;

            Color lineColor = theItem.GraphicLayer.FigureLine.LineColor;
            double lineThickness = theItem.GraphicLayer.FigureLine.LineThickness;

            double ShapeSize = 5 + (theItem.GraphicLayer.FigureLine.LineThickness * 3);

            HwCommList<Point> PointList = PointTrans(theItem.GraphicLayer.Point);
            List<Point> postPointList = new List<Point>();

            //列出point資料
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                // In the normal view, each point is made relative to DrawArea's origin, as in the
                // single-line case.
                for(int i = 0; i < PointList.Count; i++) postPointList.Add(new Point(PointList[i].X - DrawArea.X, PointList[i].Y - DrawArea.Y));
            } else if(paint.isPreviewDrawing == BDEditorViewTypes.SettingPreview) {
                // 表示 正意設置尺寸     拖曳設置為  BDEditorViewTypes.DragPreview

                //取得原始範圍
                Rect anchRect = new Rect();
                // A stored rectangle with zero width and height is replaced by the bounding box of
                // the points, found through PointTransRect.
                if(theItem.GraphicLayer.Rect_Width == 0 && theItem.GraphicLayer.Rect_Height == 0) {
                    anchRect = PointTransRect(PointTrans(PointList));
                } else {
                    anchRect = new Rect(theItem.GraphicLayer.Rect_X, theItem.GraphicLayer.Rect_Y, theItem.GraphicLayer.Rect_Width, theItem.GraphicLayer.Rect_Height);
                }


                // The scale factors map the source rectangle onto DrawArea. A source of 100x50 and
                // a DrawArea of 200x100 give 2 and 2, so every coordinate is doubled.
                double wRaNow = DrawArea.Width / anchRect.Width;
                double hRaNow = DrawArea.Height / anchRect.Height;

                //轉換長寬比
                for(int i = 0; i < PointList.Count; i++) PointList[i] = new Point(PointList[i].X * wRaNow, PointList[i].Y * hRaNow);

                //transRect爲指定範圍所包程的

                Rect transRect = PointTransRect(PointTrans(PointList));
                // After scaling, the points' bounding box is moved so that its top-left lands on
                // DrawArea's top-left. If the scaled points span from (20,40) and DrawArea starts
                // at (5,5), every point shifts by (-15,-35).
                double x_diff = DrawArea.X - transRect.X;
                double y_diff = DrawArea.Y - transRect.Y;

                for(int i = 0; i < PointList.Count; i++) {
                    Point nowIntPoint = new Point(PointList[i].X + x_diff, PointList[i].Y + y_diff);
                    postPointList.Add(nowIntPoint);
                }
            } else {
                //BDEditorViewTypes.DragPreview
                Rect anchRect = new Rect(theItem.GraphicLayer.Rect_X, theItem.GraphicLayer.Rect_Y, theItem.GraphicLayer.Rect_Width, theItem.GraphicLayer.Rect_Height);
                // For a drag preview, the points are translated by DrawArea's offset from the
                // stored rectangle and are not rescaled.
                double x_diff = DrawArea.X - anchRect.X;
                double y_diff = DrawArea.Y - anchRect.Y;
                for(int i = 0; i < PointList.Count; i++) postPointList.Add(new Point(PointList[i].X + x_diff, PointList[i].Y + y_diff));
            }

            if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                DrawArea = new Rect(theItem.GraphicLayer.Rect_X, theItem.GraphicLayer.Rect_Y, theItem.GraphicLayer.Rect_Width, theItem.GraphicLayer.Rect_Height);
            }

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            BD_GraphicsLayer Layer = ScriptDataCheck(paint, theItem.GraphicLayer);
            bool transform = true;
            // DrawLines returns the polyline's geometry, which becomes part of the hit region
            // below.
            DrawResult standardResult = paint.DrawLines(postPointList.ToArray(), new GraphPenStyle(true, Layer.FigureLine.LineColor, Layer.FigureLine.LineThickness, Layer.FigureLine.LineDashStyle), Layer.StartPointShape.PointStyle, Layer.EndPointShape.PointStyle, ShapeSize, transform);

            //物件特殊
            DrawResult shapeResult1 = paint.DrawShapePointer(postPointList[0], postPointList[1], Layer.StartPointShape, true, ShapeSize, transform);
            // The start pointer follows the first segment (points 0 to 1) and the end pointer
            // follows the last segment (Count-2 to Count-1). Both need at least two points, and
            // with exactly two points they share one segment.
            DrawResult shapeResult2 = paint.DrawShapePointer(postPointList[postPointList.Count - 2], postPointList[postPointList.Count - 1], Layer.EndPointShape, false, ShapeSize, transform);

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempResetData(paint.g);

            }

            //設置物件感應區
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                // The hit region combines the polyline and both pointer geometries.
                if(paint.itemGeometry != null) paint.itemGeometry(new List<Geometry>() { standardResult.GeoData, shapeResult1.GeoData, shapeResult2.GeoData });
            }
        }//draw
        /// <summary>
        /// Fills the area with the checked layer's FigureFill and then draws OutLine over it, when
        /// the outline is present and LineUse is true.
        /// </summary>
        public static void BD_DrawRectDraw(ItemPaintArgs paint, Rect DrawArea, BD_DrawRect item, BDEditorData Data) {
            BD_DrawRect theItem = item;
            if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                DrawArea = new Rect(theItem.GraphicLayer.Rect_X, theItem.GraphicLayer.Rect_Y, theItem.GraphicLayer.Rect_Width, theItem.GraphicLayer.Rect_Height);
            }
            Rect item_Rect = DrawArea;

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            BD_GraphicsLayer Layer = ScriptDataCheck(paint, theItem.GraphicLayer);

            BD_FillSetting fillColor = Layer.FigureFill;
            // The brush angle comes from the unchecked GraphicLayer, while the fill settings come
            // from the checked Layer.
            Rect fillResult = paint.FillRectangle(TransFillBrush(paint, item_Rect, fillColor, theItem.GraphicLayer.Angle), item_Rect, false);

            BD_LineSetting lineColor = Layer.OutLine;
            Rect lineResult = new Rect();
            // When the outline is skipped, lineResult stays the default empty Rect, and that empty
            // rectangle is still added to the geometry list.
            if(lineColor != null && lineColor.LineUse) lineResult = paint.DrawRectangle(item_Rect, lineColor.LineColor, lineColor.LineThickness, lineColor.LineDashStyle);

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempResetData(paint.g);
            }
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                // The geometry uses the rectangles that FillRectangle and DrawRectangle return,
                // not item_Rect directly.
                if(paint.itemGeometry != null) paint.itemGeometry(new List<Geometry>() { new System.Windows.Media.RectangleGeometry() { Rect = fillResult }, new System.Windows.Media.RectangleGeometry() { Rect = lineResult } });
            }
        }//draw


        /// <summary>
        /// Same flow as the plain rectangle, but it uses the rounded calls and passes EdgeRound to
        /// both the fill and the outline so that the two corners match.
        /// </summary>
        public static void BD_DrawRoundRectangleDraw(ItemPaintArgs paint, Rect DrawArea, BD_DrawRoundRectangle item, BDEditorData Data) {
            BD_DrawRoundRectangle theItem = item;
            if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                DrawArea = new Rect(theItem.GraphicLayer.Rect_X, theItem.GraphicLayer.Rect_Y, theItem.GraphicLayer.Rect_Width, theItem.GraphicLayer.Rect_Height);
            }
            Rect item_Rect = DrawArea;

            Color backColor = theItem.GraphicLayer.Background.FillColor;

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            BD_GraphicsLayer Layer = ScriptDataCheck(paint, theItem.GraphicLayer);

            BD_FillSetting fillColor = Layer.FigureFill;
            DrawResult fillResult = paint.FillRoundRectangle(TransFillBrush(paint, item_Rect, fillColor, theItem.GraphicLayer.Angle), item_Rect, theItem.EdgeRound);

            BD_LineSetting lineSetting = Layer.OutLine;
            DrawResult lineResult = new DrawResult();
            // Unlike the plain rectangle, OutLine is read without a null check, so the checked
            // layer must supply one. When LineUse is false, the default DrawResult's GeoData still
            // goes into the geometry list.
            if(lineSetting.LineUse) {
                lineResult = paint.DrawRoundRectangle(lineSetting.LineColor, lineSetting.LineThickness, lineSetting.LineDashStyle, item_Rect, theItem.EdgeRound);
            }
            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempResetData(paint.g);
            }
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                if(paint.itemGeometry != null) paint.itemGeometry(new List<Geometry>() { fillResult.GeoData, lineResult.GeoData });
            }
        }//draw
        /// <summary>
        /// Maps the polygon's points with the same three view-mode rules as the polyline, then
        /// fills the polygon and strokes its sides with FigureLine rather than OutLine.
        /// </summary>
        public static void BD_DrawPolygonDraw(ItemPaintArgs paint, Rect DrawArea, BD_DrawPolygon item, BDEditorData Data) {
            BD_DrawPolygon theItem = item;

            Color lineColor = theItem.GraphicLayer.FigureLine.LineColor;
            double lineThickness = theItem.GraphicLayer.FigureLine.LineThickness;

            double ShapeSize = 5 + (theItem.GraphicLayer.FigureLine.LineThickness * 3);



            HwCommList<Point> PointList = PointTrans(theItem.GraphicLayer.Point);
            List<Point> postPointList = new List<Point>();


            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                //列出point資料
                for(int i = 0; i < PointList.Count; i++) postPointList.Add(new Point(PointList[i].X - DrawArea.X, PointList[i].Y - DrawArea.Y));
            } else if(paint.isPreviewDrawing == BDEditorViewTypes.SettingPreview) {
                // 表示 正意設置尺寸     拖曳設置為  BDEditorViewTypes.DragPreview

                //取得原始範圍
                Rect anchRect = new Rect();
                if(theItem.GraphicLayer.Rect_Width == 0 && theItem.GraphicLayer.Rect_Height == 0) {
                    anchRect = PointTransRect(PointTrans(PointList));
                } else {
                    anchRect = new Rect(theItem.GraphicLayer.Rect_X, theItem.GraphicLayer.Rect_Y, theItem.GraphicLayer.Rect_Width, theItem.GraphicLayer.Rect_Height);
                }


                // These scale factors work as in the polyline: DrawArea size divided by the source
                // rectangle size on each axis.
                double wRaNow = DrawArea.Width / anchRect.Width;
                double hRaNow = DrawArea.Height / anchRect.Height;

                //轉換長寬比
                for(int i = 0; i < PointList.Count; i++) PointList[i] = new Point(PointList[i].X * wRaNow, PointList[i].Y * hRaNow);

                //transRect爲指定範圍所包程的

                Rect transRect = PointTransRect(PointTrans(PointList));
                // The scaled bounding box is moved so that its top-left matches DrawArea's
                // top-left, as in the polyline.
                double x_diff = DrawArea.X - transRect.X;
                double y_diff = DrawArea.Y - transRect.Y;

                for(int i = 0; i < PointList.Count; i++) {
                    Point nowIntPoint = new Point(PointList[i].X + x_diff, PointList[i].Y + y_diff);
                    postPointList.Add(nowIntPoint);
                }
            } else {
                //BDEditorViewTypes.DragPreview
                Rect anchRect = new Rect(theItem.GraphicLayer.Rect_X, theItem.GraphicLayer.Rect_Y, theItem.GraphicLayer.Rect_Width, theItem.GraphicLayer.Rect_Height);
                // For a drag preview, the points are only translated by DrawArea's offset from the
                // stored rectangle.
                double x_diff = DrawArea.X - anchRect.X;
                double y_diff = DrawArea.Y - anchRect.Y;
                for(int i = 0; i < PointList.Count; i++) postPointList.Add(new Point(PointList[i].X + x_diff, PointList[i].Y + y_diff));
            }
            if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                DrawArea = new Rect(theItem.GraphicLayer.Rect_X, theItem.GraphicLayer.Rect_Y, theItem.GraphicLayer.Rect_Width, theItem.GraphicLayer.Rect_Height);
            }

            Rect item_Rect = DrawArea;

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            BD_GraphicsLayer Layer = ScriptDataCheck(paint, theItem.GraphicLayer);

            BD_FillSetting fillColor = Layer.FigureFill;
            // The brush is built for item_Rect, while the polygon itself is drawn from the mapped
            // points.
            DrawResult backResult = paint.FillPolygon(TransFillBrush(paint, item_Rect, fillColor, theItem.GraphicLayer.Angle), postPointList.ToArray(), false);

            BD_LineSetting lineSetting = Layer.FigureLine;
            DrawResult sidesResult = new DrawResult();
            if(lineSetting.LineUse) {
                // The outline is drawn over the fill using the same point array, so it follows the
                // fill's edges exactly.
                sidesResult = paint.DrawPolygon(lineSetting.LineColor, lineSetting.LineThickness, lineSetting.LineDashStyle, postPointList.ToArray());
            }

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempResetData(paint.g);
            }
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                // When LineUse is false, sidesResult is a default DrawResult, and its GeoData is
                // still passed along with the fill's geometry.
                if(paint.itemGeometry != null) paint.itemGeometry(new List<Geometry>() { backResult.GeoData, sidesResult.GeoData });
            }
        }//draw
        /// <summary>
        /// Fills and strokes the ellipse bounded by the area. The stroke uses FigureLine, whose
        /// LineUse decides whether an outline appears.
        /// </summary>
        public static void BD_DrawCircleDraw(ItemPaintArgs paint, Rect DrawArea, BD_DrawCircle item, BDEditorData Data) {
            BD_DrawCircle theItem = item;
            Color backColor = theItem.GraphicLayer.Background.FillColor;
            if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                DrawArea = new Rect(theItem.GraphicLayer.Rect_X, theItem.GraphicLayer.Rect_Y, theItem.GraphicLayer.Rect_Width, theItem.GraphicLayer.Rect_Height);
            }
            Rect item_Rect = DrawArea;

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            BD_GraphicsLayer Layer = ScriptDataCheck(paint, theItem.GraphicLayer);

            BD_FillSetting fillColor = Layer.FigureFill;
            // The ellipse takes the full item_Rect, so a non-square area gives an oval.
            DrawResult fillResult = paint.FillEllipse(TransFillBrush(paint, item_Rect, fillColor, theItem.GraphicLayer.Angle), item_Rect);

            BD_LineSetting lineColor = Layer.FigureLine;
            DrawResult lineResult = new DrawResult();
            if(lineColor.LineUse) {
                lineResult = paint.DrawEllipse(lineColor.LineColor, lineColor.LineThickness, lineColor.LineDashStyle, item_Rect);
            }

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempResetData(paint.g);
            }
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                if(paint.itemGeometry != null) {
                    // The hit region is the ellipse fill plus the outline geometry; the outline
                    // geometry is the default DrawResult's when the outline is off.
                    paint.itemGeometry(new List<Geometry>() { fillResult.GeoData, lineResult.GeoData });
                }
            }
        }//draw
        /// <summary>
        /// Sets GDIFontHideSize to 0 on the shared painter before drawing, then paints the
        /// background, the text from Layer.Char and finally the outline. Anything drawn later
        /// through the same paint sees that setting.
        /// </summary>
        public static void BD_DrawTextDraw(ItemPaintArgs paint, Rect DrawArea, BD_DrawText item, BDEditorData Data) {
            BD_DrawText theItem = item;

            //預設顯示方式
            paint.GDIFontHideSize = 0;

            Color backColor = theItem.GraphicLayer.Background.FillColor;
            if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                DrawArea = new Rect(theItem.GraphicLayer.Rect_X, theItem.GraphicLayer.Rect_Y, theItem.GraphicLayer.Rect_Width, theItem.GraphicLayer.Rect_Height);
            }
            Rect item_Rect = DrawArea;

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }
            BD_GraphicsLayer Layer = ScriptDataCheck(paint, theItem.GraphicLayer);

            BD_FillSetting Background = Layer.Background;
            // The background fill comes first so that the text and outline are painted over it.
            paint.FillRectangle(TransFillBrush(paint, item_Rect, Background, theItem.GraphicLayer.Angle), item_Rect, false);

            //set content
            DrawBD_CharSetting(theItem.GraphicLayer.Angle, Layer.Char, item_Rect, paint, Data, "");

            // The outline is drawn after the text, so it sits on top of any glyphs that reach the
            // edge. A null outline or LineUse false skips it.
            BD_LineSetting lineColor = Layer.OutLine;
            if(lineColor != null && lineColor.LineUse) paint.DrawRectangle(item_Rect, lineColor.LineColor, lineColor.LineThickness, lineColor.LineDashStyle);
            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempResetData(paint.g);
            }
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                if(paint.itemGeometry != null) {
                    RectangleGeometry R1 = new RectangleGeometry();
                    // DrawArea has been resolved above and equals item_Rect, so the hit region is
                    // exactly the drawn box.
                    R1.Rect = DrawArea;
                    paint.itemGeometry(new List<Geometry>() { R1 });
                }

            }
        }//draw
        /// <summary>
        /// Fills and strokes a chord of the ellipse bounded by the area, using the item's
        /// StartAngle and EndAngle for both calls so that the fill and the outline match.
        /// </summary>
        public static void BD_DrawChordDraw(ItemPaintArgs paint, Rect DrawArea, BD_DrawChord item, BDEditorData Data) {
            BD_DrawChord theItem = item;
            Color backColor = theItem.GraphicLayer.Background.FillColor;
            if(DrawArea.Width == 0 && DrawArea.Height == 0) {
                DrawArea = new Rect(theItem.GraphicLayer.Rect_X, theItem.GraphicLayer.Rect_Y, theItem.GraphicLayer.Rect_Width, theItem.GraphicLayer.Rect_Height);
            }
            Rect item_Rect = DrawArea;

            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }
            BD_GraphicsLayer Layer = ScriptDataCheck(paint, theItem.GraphicLayer);

            BD_FillSetting fillColor = Layer.FigureFill;
            // The fill angle for the brush comes from the unchecked GraphicLayer, while the chord
            // angles come from the item itself.
            DrawResult fillResult = paint.FillChord(TransFillBrush(paint, item_Rect, fillColor, theItem.GraphicLayer.Angle), item_Rect, theItem.StartAngle, theItem.EndAngle);

            BD_LineSetting lineColor = Layer.FigureLine;
            DrawResult lineResult = new DrawResult();
            if(lineColor.LineUse) {
                // The outline uses FigureLine. When LineUse is false, lineResult stays a default
                // DrawResult.
                lineResult = paint.DrawChord(lineColor.LineColor, lineColor.LineThickness, lineColor.LineDashStyle, item_Rect, theItem.StartAngle, theItem.EndAngle);
            }
            if(paint.DrawType == BDEditorDrawTypes.GDI) {
                Var.RenderTempResetData(paint.g);
            }
            if(paint.isPreviewDrawing == BDEditorViewTypes.Normal) {
                if(paint.itemGeometry != null) {
                    RectangleGeometry R1 = new RectangleGeometry();
                    R1.Rect = DrawArea;
                    // The reported geometry is the fill result and the line result returned by the
                    // chord calls.
                    paint.itemGeometry(new List<Geometry>() { fillResult.GeoData, lineResult.GeoData });
                }
            }
        }//draw
    }
}
