/*
 * Prepares and draws an orbit graph from one X series and one Y series. BD_OrbitGraphCalCul clears
 * both series and the bounds, asks for real data unless in sample mode, and sets the bounds from
 * the axis scale types. In sample mode it also builds an evenly spaced X series with random Y
 * values. BD_OrbitGraphDraw reads the bounds and both BD_DATA series from the item. It passes them
 * to DrawOrbitGraph with one pen built from the item's line settings.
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
        public static void BD_OrbitGraphCalCul(ItemPaintArgs paint, BD_OrbitGraph item)
        {
            item.ValueX = new BD_DATA();
            item.ValueY = new BD_DATA();
            
            // The bounds start at opposite extremes so that the sample branch can tell which bound
            // nothing has set.
            item.Ymin = double.MaxValue;
            item.Ymax = double.MinValue;
            item.Xmin = double.MaxValue;
            item.Xmax = double.MinValue;
                        
            if (!item.isSampleData)
            {
                // The search event is raised only for real data, and only when a paint context is
                // given.
                if (paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));
            }

            switch (item.Axis.XScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:
                    if (!item.isSampleData)
                    {
                        // Auto scale pads each end by 5% of the span: bounds of -10 and 30 give an
                        // offset of 2 and a range of -12 to 32.
                        double offset = Math.Abs(item.Xmax - item.Xmin) * 0.05f;
                        item.Xmin -= offset;
                        item.Xmax += offset;
                    }
                    break;
                case BD_AxisScaleTypes.Manual:
                    // Manual scale replaces the bounds with the configured axis limits.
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
            
            if (item.isSampleData) {
                Random rnd_x = new Random();
                Random rnd_y = new Random();
                // In auto sample mode no bound has been set, so the defaults of 0 to 10 apply; a
                // manual scale keeps its own limits.
                if (item.Xmin == double.MaxValue) item.Xmin = 0;
                if (item.Xmax == double.MinValue) item.Xmax = 10;
                if (item.Ymin == double.MaxValue) item.Ymin = 0;
                if (item.Ymax == double.MinValue) item.Ymax = 10;

                BD_DATA _x = new BD_DATA();
                _x.DataType = PointDataType.dDoubleArray;

                int lengh = 10;
                // Eleven points divide the X span into ten slots; with Xmin 0 and Xmax 10 each
                // slot is 1, and X runs 0, 1, up to 10.
                double xslot = (item.Xmax - item.Xmin) / lengh;
                double[] xValue = new double[lengh + 1];
                double[] yValue;

                for (int j = 0; j < xValue.Length; j++)
                {
                    // Each value is a multiple of the slot counted from zero; Xmin is not added.
                    xValue[j] = (xslot * j);
                }

                _x.Value = xValue;
                item.ValueX = _x;

                BD_DATA _y = new BD_DATA();
                _y.DataType = PointDataType.dDoubleArray;

                yValue = new double[lengh + 1];
                for (int j = 0; j < yValue.Length; j++)
                {
                    // Random.Next takes the truncated integer bounds and excludes the upper one,
                    // so with a range of 0 to 10 each Y is an integer from 0 to 9.
                    yValue[j] = rnd_x.Next((int)item.Ymin, (int)item.Ymax);
                }

                _y.Value = yValue;
                // Both series are typed as double arrays and have the same length of 11.
                item.ValueY = _y;

            }

        }
        public static void BD_OrbitGraphDraw(ItemPaintArgs paint, Rect DrawArea, BD_OrbitGraph item, BDEditorData Data)
        {
            BD_OrbitGraph item_1 = item;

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

            // The left margin for Y labels is the Y UserRate percentage of the width, and the
            // bottom margin for X labels is the X UserRate percentage of the height; a width of
            // 500 at 8% gives 40.
            double YTextMargin = bdrawarea_1.Width * (item.Axis.YScale.UserRate / 100.0);
            double XTextMargin = bdrawarea_1.Height * (item.Axis.XScale.UserRate / 100.0);

            // Apart from the shared axis, ruler, fill and outline arguments, only the item's line
            // color, width and dash go into the series pen.
            paint.DrawOrbitGraph(bdrawarea_1, new Thickness(YTextMargin, 0, 0, XTextMargin),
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
                item.ValueX, item.ValueY,
                new GraphPenStyle { Color = item.LineColor, LineWidth = item.LineWidth, LineDash = item.LineDash }, null, null);

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }

            // GEO 생성
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                // Reports the whole graph rectangle as the item's geometry.
                paint.itemGeometry(new List<Geometry> { new RectangleGeometry { Rect = bdrawarea_1 } });
                }
            }
        }
    }
}
