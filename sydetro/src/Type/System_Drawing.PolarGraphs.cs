/*
 * Computes value ranges and data lists for three chart items (a shaft centre-line graph, a polar
 * graph and a 3D graph), and draws the first two. Each CalCul method first resets the item's
 * ranges to inverted sentinels (min at double.MaxValue, max at double.MinValue). For real data, it
 * then raises a data-search request through ItemPaintArgs; otherwise it fills in sample values,
 * and afterwards applies the item's scale settings. Each Draw method reads those ranges and lists
 * back from the same item, so CalCul must run before Draw. Draw resolves the target rectangle,
 * brackets GDI output with render-state calls, delegates the drawing to ItemPaintArgs and reports
 * the rectangle as the item's geometry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace sydetro.Type
{ 
    public static partial class System_Drawing
    {

        #region BD_ShaftCenterLine

        /// <summary>
        /// The inverted sentinels mean a range nobody filled can be recognised later, as the sample
        /// branch does. The value lists are replaced with empty lists first, so a point from a
        /// previous pass never survives.
        /// </summary>
        public static void BD_ShaftCenterLineCalCul(ItemPaintArgs paint, BD_ShaftCenterLine item)
        {

            item.ValueX = new List<BD_DATA>();
            item.ValueY = new List<BD_DATA>();

            //##축계선도##

            item.Ymin = double.MaxValue;
            item.Ymax = double.MinValue;

            item.Xmin = double.MaxValue;
            item.Xmax = double.MinValue;

            if (!item.isSampleData)
            {
                // The search goes through paint, so with a null paint nothing is fetched for real
                // data and the ranges stay at their sentinels.
                if(paint!=null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));
            }


            // In Auto mode with real data, the range is widened by 5% of its span on each side,
            // e.g. Xmin 10 and Xmax 30 give dif 1 and a range of 9 to 31. Manual copies the axis
            // limits, and any other scale type leaves the range as it was found.
            switch (item.Axis.XScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:
                    if (!item.isSampleData)
                    {
                        double dif = Math.Abs(item.Xmax - item.Xmin) * 0.05f;
                        item.Xmin = item.Xmin - dif;
                        item.Xmax = item.Xmax + dif; ;
                    }
                    break;
                case BD_AxisScaleTypes.Manual:
                    item.Xmin = item.Axis.XScale.Min;
                    item.Xmax = item.Axis.XScale.Max;
                    break;
            }

            // The Y range follows the same rule as X, e.g. Ymin 0 and Ymax 200 give dif 10 and a
            // range of -10 to 210.
            switch (item.Axis.YScale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:
                    if (!item.isSampleData)
                    {
                        double dif = Math.Abs(item.Ymax - item.Ymin) * 0.05f;
                        item.Ymin = item.Ymin - dif;
                        item.Ymax = item.Ymax + dif; ;
                    }
                    break;
                case BD_AxisScaleTypes.Manual:
                    item.Ymin = item.Axis.YScale.Min;
                    item.Ymax = item.Axis.YScale.Max;
                    break;
            }

            // Sample mode only replaces ranges still at their sentinels, using 0 to 10; manual
            // limits set above are kept.
            if (item.isSampleData)
            {
                Random rand = new Random();
                Random rand2 = new Random();

                if (item.Xmin == double.MaxValue) item.Xmin = 0;
                if (item.Xmax == double.MinValue) item.Xmax = 10;
                if (item.Ymin == double.MaxValue) item.Ymin = 0;
                if (item.Ymax == double.MinValue) item.Ymax = 10;

                int SamplePointCount = 10;

                double gap = (item.Xmax - item.Xmin) / SamplePointCount;

                // X samples sit at the middle of the range plus a random whole-number offset of 1%
                // to 2% of the span. For a range of 0 to 1000, start is 500 and ran is 10, so
                // Next(10, 20) gives values 510 to 519. For 0 to 10, ran is 0.1, both bounds
                // truncate to 0, Next(0, 0) returns 0, and every sample is 5.
                double start = item.Xmin + (item.Xmax - item.Xmin) * 0.5;
                double ran = (item.Xmax - item.Xmin) * 0.01;

                double startY = item.Ymin + (item.Ymax - item.Ymin) * 0.5;
                double ranY = (item.Ymax - item.Ymin) * 0.01;


                List<BD_DATA> DatasX = new List<BD_DATA>();
                // The loop is inclusive of SamplePointCount, so it produces 11 points.
                for (int i = 0; i < SamplePointCount + 1; i++)
                {
                    BD_DATA sample = new BD_DATA();
                    
                    sample.DataType = PointDataType.dDouble;
                    sample.Value = start + rand.Next((int)ran, (int)(ran * 2));

                    DatasX.Add(sample);
                }
                item.ValueX = DatasX;

                // Y samples are made only for a range that is not inverted, so with Ymin >= Ymax
                // ValueY stays the empty list set at the top. The values come from NextDouble and
                // so lie in [0, 1), whatever the Y range.
                if (item.Ymin < item.Ymax)
                {
                    List<BD_DATA> DatasY = new List<BD_DATA>();
                    for (int i = 0; i < SamplePointCount + 1; i++)
                    {
                        BD_DATA sample = new BD_DATA();

                        sample.DataType = PointDataType.dDouble;
                        sample.Value = rand2.NextDouble();

                        DatasY.Add(sample);
                    }
                    item.ValueY = DatasY;
                }
            }
        }



        /// <summary>
        /// An empty DrawArea (width and height both zero) falls back to the rectangle stored on the
        /// item's graphic layer.
        /// </summary>
        public static void BD_ShaftCenterLineDraw(ItemPaintArgs paint, System.Windows.Rect DrawArea, BD_ShaftCenterLine item, BDEditorData Data)
        {
            BD_ShaftCenterLine keyItem = item;
            if (DrawArea.Width == 0 && DrawArea.Height == 0)
            {
                DrawArea = new System.Windows.Rect(keyItem.GraphicLayer.Rect_X, keyItem.GraphicLayer.Rect_Y, keyItem.GraphicLayer.Rect_Width, keyItem.GraphicLayer.Rect_Height);
            }

            System.Windows.Rect DrawRect = DrawArea;

            // RenderTempData and RenderOption are paired with RenderTempResetData after drawing;
            // keep the two GDI blocks matched if drawing steps are added between them.
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            // The Y-axis band is UserRate percent of the rectangle width, and the X-axis band is
            // UserRate percent of its height. For example, a width of 400 with a YScale UserRate
            // of 10 gives yw 40. These become the left and bottom margins of the plot area.
            double yw = DrawRect.Width * (keyItem.Axis.YScale.UserRate / 100d);
            double xh = DrawRect.Height * (keyItem.Axis.XScale.UserRate / 100d);

            // The ranges and ValueX/ValueY passed here are the ones left on the item by
            // BD_ShaftCenterLineCalCul.
            paint.DrawShaftCenterLine(keyItem, DrawRect, new System.Windows.Thickness(yw, 0, 0, xh), new MathMainData { xMin = item.Xmin, xMax = item.Xmax, yMin = item.Ymin, yMax = item.Ymax, XUsedUnit = keyItem.Axis.XScale.UsedUnit, XUnit = keyItem.Axis.XScale.Unit, YUsedUnit = keyItem.Axis.YScale.UsedUnit, YUnit = keyItem.Axis.YScale.Unit },
                                TransGraphXYRulerGDI(keyItem.Axis.XLargeRuler),
                                TransGraphXYRulerGDI(keyItem.Axis.XSmallRuler),
                                TransGraphXYRulerGDI(keyItem.Axis.YLargeRuler),
                                TransGraphXYRulerGDI(keyItem.Axis.YSmallRuler),
                                TransFillBrush(paint, DrawRect, keyItem.GraphicLayer.FigureFill, keyItem.GraphicLayer.Angle), new GraphPenStyle(true, keyItem.GraphicLayer.OutLine.LineColor, keyItem.GraphicLayer.OutLine.LineThickness, keyItem.GraphicLayer.OutLine.LineDashStyle),
                                item.ValueX,
                                item.ValueY,
                                new GraphPenStyle { Color = keyItem.LineColor, LineWidth = keyItem.LineWidth, LineDash = keyItem.LineDash }, null,null);

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }

            // Only in the Normal view, and only when a callback is attached, is the whole draw
            // rectangle reported as the item's hit geometry.
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    paint.itemGeometry(new List<System.Windows.Media.Geometry> { new System.Windows.Media.RectangleGeometry { Rect = DrawRect } });
                }
            }
        }

        #endregion

        #region BD_Polar

        /// <summary>
        /// Clears the amplitude and phase lists, the range, DataFormat and the region flag, then
        /// fetches data or builds samples. In Auto mode, Min and Max keep whatever the search left;
        /// Manual overwrites them with the scale limits.
        /// </summary>
        public static void BD_PolarGraphCalCul(ItemPaintArgs paint, BD_PolarGraph item)
        {

            item.ValueAmp = new List<double>();
            item.ValuePhase = new List<double>();



            //##폴라차트##
            item.Min = double.MaxValue;
            item.Max = double.MinValue;

            item.DataFormat = "";

            item.RegionNotContain = false;

            if (!item.isSampleData)
            {
                if (paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));
            }

            switch (item.Scale.ScaleType)
            {
                case BD_AxisScaleTypes.Auto:
                    break;
                case BD_AxisScaleTypes.Manual:
                    item.Min = item.Scale.Min;
                    item.Max = item.Scale.Max;
                    break;
            }

            // Unfilled bounds take the scale limits. Five points are then placed at mid amplitude
            // on phases 0 to 180 in 45-degree steps, e.g. Min 0 and Max 100 give 50 for each.
            // DataFormat is set only here; for real data it stays empty in this method.
            if (item.isSampleData)
            {
                if (item.Min == double.MaxValue) item.Min = item.Scale.Min;
                if (item.Max == double.MinValue) item.Max = item.Scale.Max;

                double HalfValue = item.Min + ((item.Max - item.Min) * 0.5);

                item.ValueAmp = new List<double>() { HalfValue, HalfValue, HalfValue, HalfValue, HalfValue };
                item.ValuePhase = new List<double>() { 0, 45, 90, 135, 180 };
                item.DataFormat = NumberFormat(item.Format, null);


            }

            // RegionNotContain ends up true as soon as any point falls outside the configured
            // area. With the area turned off it stays false.
            if (!item.isSampleData)
            {
                if (!item.UsedArea)
                {
                    item.RegionNotContain = false;
                }
                else
                {
                    // 영역이 지정되어 있고
                    for (int i = 0; i < item.ValueAmp.Count; i++)
                    {
                        // Pairs are read by index, so the loop stops at the shorter of the two
                        // lists.
                        if (item.ValuePhase.Count == i) break;

                        double amp = item.ValueAmp[i];
                        double phase = item.ValuePhase[i];

                        // The amplitude bounds are inclusive and taken in the given order, so with
                        // AmpStart above AmpEnd every point is outside.
                        if ((item.AmpStart <= amp && item.AmpEnd >= amp) == false)
                        {
                            item.RegionNotContain = true;

                            break;
                        }

                        // A PhaseEnd above 360 describes an area that wraps through 0. A point
                        // passes if it is at or after PhaseStart (with PhaseStart at most 360) or
                        // at or before PhaseEnd - 360. For example, with start 300 and end 420,
                        // phase 350 passes the first test, phase 30 passes the second (60 >= 30),
                        // and phase 100 fails both.
                        if (item.PhaseEnd > 360f)
                        {
                            bool check = false;
                            if (item.PhaseStart <= phase && item.PhaseStart <= 360f)
                            {
                                check = true;
                            }

                            if (check == false)
                            {
                                if (item.PhaseEnd - 360f >= phase)
                                {
                                    check = true;
                                }
                            }

                            if (check == false)
                            {
                                item.RegionNotContain = true;

                                break;
                            }
                        }
                        else
                        {
                            // Without wrap, the bounds may be given in either order, e.g. start 90
                            // and end 30 accept phases 30 to 90 inclusive.
                            var min = Math.Min(item.PhaseStart, item.PhaseEnd);
                            var max = Math.Max(item.PhaseStart, item.PhaseEnd);

                            if ((min <= phase && max >= phase) == false)
                            {
                                item.RegionNotContain = true;

                                break;
                            }
                        }
                    }
                }
            }


        }


        /// <summary>
        /// Passes the ranges, lists, DataFormat and RegionNotContain computed by
        /// BD_PolarGraphCalCul, together with the area bounds, to DrawPolarRegion.
        /// </summary>
        public static void BD_PolarGraphDraw(ItemPaintArgs paint, System.Windows.Rect DrawArea, BD_PolarGraph item, BDEditorData Data)
        {
            BD_PolarGraph keyItem = item;

            if (DrawArea.Width == 0 && DrawArea.Height == 0)
            {
                DrawArea = new System.Windows.Rect(keyItem.GraphicLayer.Rect_X, keyItem.GraphicLayer.Rect_Y, keyItem.GraphicLayer.Rect_Width, keyItem.GraphicLayer.Rect_Height);
            }

            System.Windows.Rect DrawRect = DrawArea;

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            // isCCW is true only for Counter_Clockwise; any other enum value leaves it false.
            bool isCCW = false;
            switch (item.RulerInfo.CounterClockWise)
            {
                case BD_GraphStartLocation.Clockwise:
                    isCCW = false;
                    break;
                case BD_GraphStartLocation.Counter_Clockwise:
                    isCCW = true;
                    break;
            }

            // Two new System.Drawing pens, one for the ruler and one for the pie border, are built
            // from RulerInfo on every call.
            paint.DrawPolarRegion(DrawRect, item, item.RulerInfo.RulerLargeCount, item.RulerInfo.RulerSmallCount, (int)item.RulerInfo.RulerLargeLen, (int)item.RulerInfo.RulerSmallLen, item.DataFormat, item.RulerInfo.RulerChar, new System.Drawing.Pen(item.RulerInfo.RulerPenColor, (float)item.RulerInfo.RulerPenWidth), item.GraphicLayer.DataTypes, item.Min, item.Max, item.ValueAmp, item.ValuePhase, item.ValueColor, item.LastValueColor, new System.Drawing.Pen(item.RulerInfo.PieBorderColor, (float)item.RulerInfo.PieBorderWidth), item.RulerInfo.AngleOffset, isCCW, item.RulerInfo.Direction, item.ShowAmpRuler,
            TransGraphXYRulerGDI(keyItem.Axis.YLargeRuler),
            TransGraphXYRulerGDI(keyItem.Axis.YSmallRuler),
            keyItem.UsedArea, keyItem.AreaColor,
            keyItem.AmpStart, keyItem.AmpEnd, keyItem.PhaseStart, keyItem.PhaseEnd, item.RegionNotContain, keyItem.NotAreaColor);


            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }

            // The hit geometry is reported the same way as for the shaft centre line: the full
            // rectangle, in the Normal view only.
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    paint.itemGeometry(new List<System.Windows.Media.Geometry> { new System.Windows.Media.RectangleGeometry { Rect = DrawRect } });
                }
            }
        }
        #endregion



        #region BD_3DGraph


        /// <summary>
        /// Resets all three ranges to sentinels. For Cascade, the Z range comes from RpmScale, or 0
        /// to 3600 when RpmScale is null; Waterfall leaves Z at its sentinels.
        /// </summary>
        public static void BD_3DGraphCalCul(ItemPaintArgs paint, BD_3DGraph item)
        {
            item.Ymin = double.MaxValue;
            item.Ymax = double.MinValue;

            item.Xmin = double.MaxValue;
            item.Xmax = double.MinValue;

            item.Zmin = double.MaxValue;
            item.Zmax = double.MinValue;
            switch (item.Type)
            {
                case BD_Chart3DTypes.Cascade:
                    if (item.RpmScale != null)
                    {
                        item.Zmin = item.RpmScale.Min;
                        item.Zmax = item.RpmScale.Max;
                    }
                    else
                    {
                        item.Zmin = 0;
                        item.Zmax = 3600;
                    }
                    break;
                case BD_Chart3DTypes.Waterfall:
                    break;
            }

            // Real data is requested through paint; Values and ValuesMINMAX are not cleared on
            // this path.
            if (!item.isSampleData)
            {
                if (paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));
            }
            else
            {
                // Sample mode uses fixed ranges (X 0 to 1600, Y 0 to 100), an empty LastKey and
                // empty value lists. Z keeps the values chosen by the chart type above.
                item.LastKey = "";
                item.Xmin = 0;
                item.Xmax = 1600;
                item.Ymin = 0;
                item.Ymax = 100;

                item.Values = new List<object>();

                item.ValuesMINMAX = new List<object>();
            }
        }



        #endregion



    }

}
