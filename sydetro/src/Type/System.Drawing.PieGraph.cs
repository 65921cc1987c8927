/*
 * Prepares and draws a pie graph for a single value. BD_PieGraphCalCul clears the value, range and
 * format, and raises the data search whenever a paint context is given. It applies a manual scale,
 * puts in a midpoint value for sample data, then builds the number format. BD_PieGraphDraw
 * converts the direction setting to a flag. It passes the value, range, ruler pens and two brushes
 * to DrawPieGraph.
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
using System.Runtime.Remoting.Contexts;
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
        public static void BD_PieGraphCalCul(ItemPaintArgs paint, BD_PieGraph item)
        {
            item.Value = 0;
            item.Min = 0;
            item.Max = 0;
            item.DataFormat = "";

            // The search runs whether or not the item uses sample data.
            if (paint != null) paint.FireItemSerachData(new BD_DataGetInfo(BD_DataGetInfo_SearchType.Object, BD_DEFINE.TargetBar_CheckType(item), item));

            switch (item.Scale.ScaleType)
            {
                // Auto scale leaves Min and Max as the search left them.
                case BD_AxisScaleTypes.Auto:

                    break;
                case BD_AxisScaleTypes.Manual:
                    item.Min = (double)item.Scale.Min;
                    item.Max = (double)item.Scale.Max;
                    break;
            }

            if (item.isSampleData)
            {
                // Equal bounds, for example both still 0 after the reset, are replaced by 0 to 10,
                // which gives a sample value of 5.
                if (item.Max == item.Min)
                {
                    item.Min = 0;
                    item.Max = 10;
                }
                item.Value = item.Min + (item.Max - item.Min) * 0.5;

            }
            // The format comes from the item's format and the setting found for its key info.
            item.DataFormat = NumberFormat(item.Format, FindKeySetting(item.Keyinfo));
        }
        public static void BD_PieGraphDraw(ItemPaintArgs paint, Rect DrawArea, BD_PieGraph item, BDEditorData Data)
        {
            BD_PieGraph item_1 = item;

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

            // Only Counter_Clockwise sets the flag; every other value draws clockwise.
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


            // Two brushes are passed, one from the figure fill and one from the background, both
            // sized to the draw area and turned by the layer angle. The int casts drop any
            // fraction from the ruler lengths.
            paint.DrawPieGraph(bdrawarea_1, item.Value, item.Min, item.Max, item.RulerInfo.Type,
                item.RulerInfo.Direction, CounterClockWise, item.RulerInfo.RulerLargeCount,
                item.RulerInfo.RulerSmallCount, (int)item.RulerInfo.RulerLargeLen, (int)item.RulerInfo.RulerSmallLen,
                item.DataFormat, item.RulerInfo.RulerChar, new System.Drawing.Pen(item.RulerInfo.RulerPenColor, (float)item.RulerInfo.RulerPenWidth),
                System_Drawing.TransFillBrush(paint, bdrawarea_1, item.GraphicLayer.FigureFill, item.GraphicLayer.Angle),
                System_Drawing.TransFillBrush(paint, bdrawarea_1, item.GraphicLayer.Background, item.GraphicLayer.Angle),
                new System.Drawing.Pen(item.RulerInfo.PieBorderColor, (float)item.RulerInfo.PieBorderWidth));


            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }

            // GEO 생성
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    paint.itemGeometry(new List<Geometry> { new RectangleGeometry { Rect = bdrawarea_1 } });
                }
            }

        }

    }
}
