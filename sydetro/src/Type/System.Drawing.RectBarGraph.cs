/*
 * Prepares and draws a bar graph for one value, in either a horizontal or a vertical layout.
 * BD_RectBarGraphCalCul resets the value and range, raises the data search when a paint context
 * exists, and applies a manual scale. For sample data it sets the value to the range midpoint.
 * BD_RectBarGraphDraw uses that one range for both axes and picks the axis set that matches the
 * bar direction. It converts that set's four rulers and passes them, with two brushes and the
 * item, to DrawBarGraph.
 */
using sydetro.Base;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Windows;
using System.Windows.Media;
using static System.Collections.Specialized.BitVector32;
using Color = System.Drawing.Color;
using Rectangle = System.Windows.Shapes.Rectangle;
using Size = System.Windows.Size;

namespace sydetro.Type
{
    public static partial class System_Drawing
    {
        public static void BD_RectBarGraphCalCul(ItemPaintArgs paint, BD_RectBarGraph item)
        {
            item.Value = 0;
            item.Min = 0;
            item.Max = 0;

            // The search runs for sample data too; the sample branch below then overrides the
            // value.
            if (paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));

            switch (item.Scale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:
                    break;
                case BD_AxisScaleTypes.Manual:
                    item.Min = (double)item.Scale.Min;
                    item.Max = (double)item.Scale.Max;
                    break;
            }

            if (item.isSampleData)
            {
                // A collapsed range, such as 0 and 0 after the reset under auto scale, becomes 0
                // to 10, with the value at 5.
                if (item.Max == item.Min)
                {
                    item.Min = 0;
                    item.Max = 10;
                }
                item.Value = item.Min + (item.Max - item.Min) * 0.5;
            }

        }
        public static void BD_RectBarGraphDraw(ItemPaintArgs paint, Rect DrawArea, BD_RectBarGraph item, BDEditorData Data)
        {
            BD_RectBarGraph item_1 = item;

            if (DrawArea.Width == 0 && DrawArea.Height == 0)
            {
                DrawArea = new Rect(item_1.GraphicLayer.Rect_X, item_1.GraphicLayer.Rect_Y, item_1.GraphicLayer.Rect_Width, item_1.GraphicLayer.Rect_Height);
            }
            Rect bdrawarea_1 = DrawArea;

            // 렌더링 옵션 및 임시 색상 설정 
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            // The same Min and Max are used for both axes, so whichever axis carries the value
            // shares this one range.
            MathMainData coord = new MathMainData();
            coord.xMin = item.Min;
            coord.xMax = item.Max;
            coord.yMin = item.Min;
            coord.yMax = item.Max;


            // The rulers stay null for any direction value other than Hori or Verti.
            GraphXYRulerGDI lrul, srul, lrulY, srulY;

            lrul = null;
            srul = null;
            lrulY = null;
            srulY = null;

            switch (item.Direct)
            {
                case BD_BarDirect.Hori:
                    coord.XUsedUnit = item.HoriAxis.XScale.UsedUnit;
                    coord.XUnit = item.HoriAxis.XScale.Unit;

                    coord.YUsedUnit = item.HoriAxis.YScale.UsedUnit;
                    coord.YUnit = item.HoriAxis.YScale.Unit;

                    lrul = System_Drawing.TransGraphXYRulerGDI(item.HoriAxis.XLargeRuler);
                    // In the horizontal layout the X ruler text is set 4 units from its tick. The
                    // sign flips to -4 for center or right alignment, so the text moves the other
                    // way.
                    lrul.RulerText.TextOffset = 4;
                    if (lrul.RulerText.XAlign == TextXAlignments.Center || lrul.RulerText.XAlign == TextXAlignments.Right)
                        lrul.RulerText.TextOffset = -lrul.RulerText.TextOffset;

                    srul = System_Drawing.TransGraphXYRulerGDI(item.HoriAxis.XSmallRuler);
                    srul.RulerText.TextOffset = 4;
                    if (srul.RulerText.XAlign == TextXAlignments.Center || srul.RulerText.XAlign == TextXAlignments.Right)
                        srul.RulerText.TextOffset = -srul.RulerText.TextOffset;

                    lrulY = System_Drawing.TransGraphXYRulerGDI(item.HoriAxis.YLargeRuler);
                    // The Y rulers keep the offset from their settings and flip its sign only when
                    // left aligned, so an offset of 3 becomes -3.
                    if (lrulY.RulerText.XAlign == TextXAlignments.Left)
                        lrulY.RulerText.TextOffset = -lrulY.RulerText.TextOffset;

                    srulY = System_Drawing.TransGraphXYRulerGDI(item.HoriAxis.YSmallRuler);
                    if (srulY.RulerText.XAlign == TextXAlignments.Left)
                        srulY.RulerText.TextOffset = -srulY.RulerText.TextOffset;
                    break;

                case BD_BarDirect.Verti:
                    coord.XUsedUnit = item.VertiAxis.XScale.UsedUnit;
                    coord.XUnit = item.VertiAxis.XScale.Unit;

                    coord.YUsedUnit = item.VertiAxis.YScale.UsedUnit;
                    coord.YUnit = item.VertiAxis.YScale.Unit;

                    // The vertical layout uses the converted rulers without changing their text
                    // offsets.
                    lrul = System_Drawing.TransGraphXYRulerGDI(item.VertiAxis.XLargeRuler);

                    srul = System_Drawing.TransGraphXYRulerGDI(item.VertiAxis.XSmallRuler);

                    lrulY = System_Drawing.TransGraphXYRulerGDI(item.VertiAxis.YLargeRuler);

                    srulY = System_Drawing.TransGraphXYRulerGDI(item.VertiAxis.YSmallRuler);
                    break;
            }

            // The figure fill and background brushes are both built for the full draw rectangle
            // and turned by the layer angle.
            paint.DrawBarGraph(bdrawarea_1, coord, System_Drawing.TransFillBrush(paint, bdrawarea_1, item.GraphicLayer.FigureFill, item.GraphicLayer.Angle), System_Drawing.TransFillBrush(paint, bdrawarea_1, item.GraphicLayer.Background, item.GraphicLayer.Angle),
                lrul, srul, lrulY, srulY, item);

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }

            // GEO 생성
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    // The whole draw rectangle is reported as the item's geometry.
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry { Rect = bdrawarea_1 } });
                }
            }

        }



    }
}
