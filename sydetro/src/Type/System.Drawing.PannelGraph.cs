/*
 * Prepares and draws a gauge graph for a single value. BD_PannelGraphCalCul resets the value,
 * range and number format, and raises the data search whenever a paint context exists. It then
 * applies a manual scale, puts in a midpoint value in sample mode and builds the display format.
 * BD_PannelGraphDraw turns the ruler settings into pens, a direction flag and a fill brush, and
 * hands them all to DrawGaugeGraph.
 */
using sydetro.Base;
using Microsoft.Win32;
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
        public static void BD_PannelGraphCalCul(ItemPaintArgs paint, BD_PannelGraph item)
        {
            item.Value = 0;
            item.Min = 0;
            item.Max = 0;
            item.DataFormat = "";

            // Unlike the line and orbit graphs, this search is raised for sample data as well.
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
                // A zero-width range, such as the 0 and 0 left by the reset under auto scale,
                // becomes 0 to 10. The sample value is then the midpoint, 5, and a manual range of
                // 20 to 80 gives 50.
                if (item.Max == item.Min)
                {
                    item.Min = 0;
                    item.Max = 10;
                }
                item.Value = item.Min + (item.Max - item.Min) * 0.5;

            }

            // The format is built last, after the search has run, from the item's format and the
            // setting found for its key info.
            item.DataFormat = NumberFormat(item.Format, FindKeySetting(item.KeyInfo));
        }
        public static void BD_PannelGraphDraw(ItemPaintArgs paint, Rect DrawArea, BD_PannelGraph item, BDEditorData Data)
        {
            BD_PannelGraph item_1 = item;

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

            // The flag starts as clockwise, and any start-location value other than the two
            // handled cases keeps it false.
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




            // Ruler lengths are cast to int, which drops any fractional part; both pens are
            // created anew on each draw from the ruler colors and widths.
            paint.DrawGaugeGraph(bdrawarea_1, item.Value, item.Min, item.Max, item.RulerInfo.Type,
                item.RulerInfo.Direction, CounterClockWise, item.RulerInfo.RulerLargeCount,
                item.RulerInfo.RulerSmallCount, (int)item.RulerInfo.RulerLargeLen, (int)item.RulerInfo.RulerSmallLen,
                item.DataFormat, item.RulerInfo.RulerChar, new System.Drawing.Pen(item.RulerInfo.RulerPenColor, (float)item.RulerInfo.RulerPenWidth),
                System_Drawing.TransFillBrush(paint, bdrawarea_1, item.GraphicLayer.FigureFill, item.GraphicLayer.Angle),
                new System.Drawing.Pen(item.RulerInfo.PieBorderColor, (float)item.RulerInfo.PieBorderWidth),
                item.NiddleShape, item.NiddleInfo);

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
