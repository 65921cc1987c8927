/*
 * Prepares and draws a line graph in two steps. BD_LineGraphCalCul resets the item's series, pen
 * styles and axis bounds, and raises a data search for real data. It then fixes the X and Y bounds
 * by scale type and, in sample mode, fills in random series. BD_LineGraphDraw reads only what
 * CalCul left on the item, so CalCul has to run first after any change to data or scale.
 */
using sydetro.Base;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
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
        public static void BD_LineGraphCalCul(ItemPaintArgs paint, BD_LineGraph item)
        {
            item.Value = new List<object>();
            item.DataLineStyles = new List<GraphPenStyle>();
            
            // Bounds start at opposite extremes; the sample branch below compares against these
            // values to tell that a bound was never set.
            item.Ymin = double.MaxValue;
            item.Ymax = double.MinValue;
            item.Xmin = double.MaxValue;
            item.Xmax = double.MinValue;
                        
            if (!item.isSampleData)
            {
                // Real data is requested only when a paint context exists; with a null paint, the
                // bounds keep their start values unless a manual scale sets them.
                if (paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));
            }

            switch (item.Axis.XScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:
                    if (!item.isSampleData)
                    {
                        // Auto scale pads the range by 5% of its span at each end: Xmin 0 and Xmax
                        // 100 give an offset of 5 and a range of -5 to 105.
                        double offset = Math.Abs(item.Xmax - item.Xmin) * 0.05f;
                        item.Xmin -= offset;
                        item.Xmax += offset;
                    }
                    break;
                case BD_AxisScaleTypes.Manual:
                    // Manual scale replaces whatever the search produced with the configured axis
                    // limits.
                    item.Xmin = (double)item.Axis.XScale.Min;
                    item.Xmax = (double)item.Axis.XScale.Max;
                    break;
            }
            
            switch (item.Axis.YScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:
                    if (!item.isSampleData)
                    {
                        double offset = Math.Abs(item.Ymax - item.Ymin) * 0.05f;
                        item.Ymin -= offset;
                        item.Ymax += offset;
                    }
                    break;
                case BD_AxisScaleTypes.Manual:
                    item.Ymin = (double)item.Axis.YScale.Min;
                    item.Ymax = (double)item.Axis.YScale.Max;
                    break;
            }
            
            // In sample mode with auto scale no bound has been set, so the range becomes 0 to 10
            // on both axes.
            if (item.isSampleData) {
                Random random = new Random();
                if (item.Xmin == double.MaxValue) item.Xmin = 0;
                if (item.Xmax == double.MinValue) item.Xmax = 10;
                if (item.Ymin == double.MaxValue) item.Ymin = 0;
                if (item.Ymax == double.MinValue) item.Ymax = 10;

                

                for (int i = 0; i < item.Keyinfos.Count; i++)
                {
                    var key = item.Keyinfos[i];
                    // One pen style is added per key, in the same order as the series, so index i
                    // of DataLineStyles matches index i of Value.
                    item.DataLineStyles.Add(new GraphPenStyle(key.UsedLine, key.LineColor, key.LineWidth, key.LineDash, key.Point.Used, key.Point.PointColor, key.Point.PointSize));

                    int lengh = 10;
                    double[] yValue = new double[lengh + 1];

                    for (int j = 0; j < lengh + 1; j++)
                    {
                        // Random.Next works on the truncated bounds and excludes the upper one, so
                        // a 0 to 10 range yields integers from 0 to 9; each series has 11 points.
                        yValue[j] = random.Next((int)item.Ymin, (int)item.Ymax);
                        
                    }
                    item.Value.Add(yValue);
                }
            }

        }
        public static void BD_LineGraphDraw(ItemPaintArgs paint, Rect DrawArea, BD_LineGraph item, BDEditorData Data)
        {
            BD_LineGraph item_1 = item;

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

            // The margins grow with the area: a 400-wide area with a Y UserRate of 10 reserves 40
            // units for Y labels. The X rate takes the same share of the height.
            double YTextMargin = bdrawarea_1.Width * (item.Axis.YScale.UserRate / 100.0);
            double XTextMargin = bdrawarea_1.Height * (item.Axis.XScale.UserRate / 100.0);

            // Thickness takes left, top, right, bottom in that order, so only the left and bottom
            // margins are non-zero, and the outline pen is always switched on.
            paint.DrawLineGraph(bdrawarea_1, new Thickness(YTextMargin, 0, 0, XTextMargin),
                new MathMainData { xMin = item.Xmin, xMax = item.Xmax, yMin = item.Ymin, yMax = item.Ymax,
                    XUsedUnit = item_1.Axis.XScale.UsedUnit, XUnit = item_1.Axis.XScale.Unit,
                    YUsedUnit = item_1.Axis.YScale.UsedUnit, YUnit = item_1.Axis.YScale.Unit
                },
                System_Drawing.TransGraphXYRulerGDI(item.Axis.XLargeRuler),
                System_Drawing.TransGraphXYRulerGDI(item.Axis.XSmallRuler),
                System_Drawing.TransGraphXYRulerGDI(item.Axis.YLargeRuler),
                System_Drawing.TransGraphXYRulerGDI(item.Axis.YSmallRuler),
                System_Drawing.TransFillBrush(paint, bdrawarea_1, item.GraphicLayer.FigureFill, item.GraphicLayer.Angle),
                new GraphPenStyle(true, item.GraphicLayer.OutLine.LineColor, item.GraphicLayer.OutLine.LineThickness, item.GraphicLayer.OutLine.LineDashStyle),
                item.Value, item.DataLineStyles, null, null);

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }

            // GEO 생성
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                // The whole graph area is reported as a single rectangle geometry.
                paint.itemGeometry(new List<Geometry> { new RectangleGeometry { Rect = bdrawarea_1 } });
                }
            }
        }
    }
}
