/*
 * Prepares and draws a radar graph with one value per key. BD_RadarGraphCalCul clears the value
 * and label lists and sets the range to opposite extremes. It requests real data unless in sample
 * mode and applies a manual scale. For sample data it gives every key the midpoint of the range.
 * BD_RadarGraphDraw passes the item, those lists and the ruler and border pens to DrawRadarGraph.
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
        public static void BD_RadarGraphCalCul(ItemPaintArgs paint, BD_RadarGraph item)
        {
            item.ValueData = new List<double>();
            item.ValueDisplay = new List<string>();

            // Min starts at the largest double and Max at the smallest, so the sample branch can
            // detect a bound that nothing has set.
            item.Min = double.MaxValue;
            item.Max = double.MinValue;

            if (!item.isSampleData)
            {
                if (paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));
            }

            switch (item.Scale.ScaleType)
            {
                // Auto scale leaves the range as it was found, with no padding.
                case BD_AxisScaleTypes.Auto:
                    break;
                case BD_AxisScaleTypes.Manual:
                    item.Min = (double)item.Scale.Min;
                    item.Max = (double)item.Scale.Max;
                    break;
            }

            if (item.isSampleData)
            {
                // Unset bounds fall back to the scale's own limits even under auto scale; a scale
                // of 0 to 100 gives every key the value 50.
                if (item.Min == double.MaxValue) item.Min = item.Scale.Min;
                if (item.Max == double.MinValue) item.Max = item.Scale.Max;
                double value = item.Min + (item.Max - item.Min) * 0.5;
                for (int i = 0; i < item.Keyinfo.Count; i++)
                {
                    // ValueData and ValueDisplay grow together, so entry i of each list belongs to
                    // key i.
                    item.ValueData.Add(value);
                    item.ValueDisplay.Add(item.Keyinfo[i].KeyDisplay);
                }
            }
        }
        public static void BD_RadarGraphDraw(ItemPaintArgs paint, Rect DrawArea, BD_RadarGraph item, BDEditorData Data)
        {
            BD_RadarGraph item_1 = item;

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

            // Only the counter-clockwise setting turns this flag on.
            bool CounterClockWise = false;
            switch (item.RulerInfo.CounterClockWise)
            {
                case BD_GraphStartLocation.Clockwise:
                    CounterClockWise = false;
                    break;
                case BD_GraphStartLocation.Counter_Clockwise:
                    CounterClockWise = true;
                    break;
            }

            // Besides the lists and the range, the call takes the angle offset, the direction, the
            // amplitude ruler switch and the converted Y rulers from the item's axis. The item
            // itself is passed as well.
            paint.DrawRadarGraph(bdrawarea_1, item, item.RulerInfo.RulerSmallCount, (int)item.RulerInfo.RulerLargeLen, (int)item.RulerInfo.RulerSmallLen, item.RulerInfo.RulerChar,
            new System.Drawing.Pen(item.RulerInfo.RulerPenColor, (float)item.RulerInfo.RulerPenWidth),
            item.GraphicLayer.DataTypes, item.Min, item.Max,
            item.ValueData, item.ValueDisplay, item.ValueColor, item.ValueFillColor, item.ValueThickness,
            new System.Drawing.Pen(item.RulerInfo.PieBorderColor, (float)item.RulerInfo.PieBorderWidth),
            item.RulerInfo.AngleOffset, CounterClockWise, item.RulerInfo.Direction, item.ShowAmpRuler, System_Drawing.TransGraphXYRulerGDI(item.Axis.YLargeRuler), System_Drawing.TransGraphXYRulerGDI(item.Axis.YSmallRuler));

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }

            // GEO 생성
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    // The geometry reported is the whole draw rectangle.
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry { Rect = bdrawarea_1 } });
                }
            }
        }




    }
}
