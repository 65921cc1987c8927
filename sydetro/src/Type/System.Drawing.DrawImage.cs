/*
 * Paints an image item's frame: it fills the item rectangle with the layer's fill brush, outlines
 * it when a line setting exists and is enabled, and reports the rectangle as geometry. It uses the
 * same area fallback and GDI render-state bracketing as the other draw methods in this partial
 * class.
 */
using sydetro.Type;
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
using Brush = System.Drawing.Brush;
using Color = System.Drawing.Color;
using Rectangle = System.Windows.Shapes.Rectangle;
using Size = System.Windows.Size;

namespace sydetro.Type
{
    public static partial class System_Drawing
    {
        public static void BD_DrawImageDraw(ItemPaintArgs paint, Rect DrawArea, BD_DrawImage item, BDEditorData Data)
        {
            BD_DrawImage item_1 = item;

            // The layer's rectangle is used only when both sides of the given area are zero.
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

            // 데이터 
            BD_GraphicsLayer itemLayer_1 = ScriptDataCheck(paint, item_1.GraphicLayer);

            BD_FillSetting fill_1 = itemLayer_1.FigureFill;
            Brush color_fill_2 = TransFillBrush(paint, bdrawarea_1, fill_1, item_1.GraphicLayer.Angle);
            // The fill comes before the outline so that the border is drawn on top of it.
            paint.FillRectangle(color_fill_2, bdrawarea_1, false);

            BD_LineSetting line_1 = itemLayer_1.FigureLine;
            // The null check skips the outline when the line setting is missing, as well as when
            // it is disabled.
            if (line_1 != null && line_1.LineUse) paint.DrawRectangle(bdrawarea_1, line_1.LineColor, line_1.LineThickness, line_1.LineDashStyle);

            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }

            // GEO 생성
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    // Two groups are sent, each holding the same rectangle, so the callback
                    // receives the item area twice.
                    GeometryGroup itemImgGroup = new GeometryGroup();
                    itemImgGroup.Children.Add(new RectangleGeometry { Rect = DrawArea });
                    GeometryGroup viewBorder = new GeometryGroup();
                    viewBorder.Children.Add(new RectangleGeometry { Rect = DrawArea });
                    paint.itemGeometry(new List<Geometry> { itemImgGroup, viewBorder });
                }
            }
        }
    }
}
