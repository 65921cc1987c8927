/*
 * Draws a fan item between its start and end angles as a filled shape plus an optional outline,
 * then passes both geometries to the paint callback. The rectangle falls back to the layer's
 * stored bounds when the given area has zero size. GDI render state is set before drawing and
 * reset after it. The fill brush comes from TransFillBrush, using the layer's fill setting and
 * angle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Data.SqlClient;
using System.Windows.Media;
using sydetro.Base;
using Point = System.Drawing.Point;
using Size = System.Windows.Size;
using Rectangle = System.Windows.Shapes.Rectangle;
using System.Collections.Specialized;
using sydetro.Type;
using Image = System.Windows.Controls.Image;
using Color = System.Drawing.Color;
using Brush = System.Drawing.Brush;
using System.Windows.Interop;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Windows.Controls;
using System.Deployment.Application;
using static System.Collections.Specialized.BitVector32;
using System.ServiceModel;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace sydetro.Type
{
    public static partial class System_Drawing
    {
        public static void BD_DrawFanDraw(ItemPaintArgs paint, Rect DrawArea, BD_DrawFan item, BDEditorData Data)
        {
            BD_DrawFan item_1 = item;

            Color bgcolor_1 = item_1.GraphicLayer.Background.FillColor;

            // Both dimensions must be zero for the layer bounds to be used instead of the given
            // area.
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
            // The brush is built for the same rectangle that the fill uses and is turned by the
            // layer's angle.
            Brush color_fill_2 = TransFillBrush(paint, bdrawarea_1, fill_1, item_1.GraphicLayer.Angle);
            // The fill is always drawn, unlike the outline, which depends on LineUse.
            DrawResult draw_1 = paint.FillFan(color_fill_2, bdrawarea_1, item_1.StartAngle, item_1.EndAngle);

            // 선그리기
            BD_LineSetting line_1 = itemLayer_1.FigureLine;
            // The default result keeps the second geometry slot filled when no outline is drawn.
            DrawResult draw_2 = new DrawResult();
            if (line_1.LineUse)
            {
                draw_2 = paint.DrawFan(line_1.LineColor, line_1.LineThickness, line_1.LineDashStyle, bdrawarea_1, item_1.StartAngle, item_1.EndAngle);
            }




            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                Var.RenderTempResetData(paint.g);
            }

            // GEO 생성
            if (paint.isPreviewDrawing == BDEditorViewTypes.Normal)
            {
                if (paint.itemGeometry != null)
                {
                    RectangleGeometry drawArea_RenderArtToImage = new RectangleGeometry();
                    drawArea_RenderArtToImage.Rect = DrawArea;
                    List<Geometry> itemDrawGeos = new List<Geometry>();
                    // The list holds the fill first and the outline second, the same order in
                    // which they were drawn.
                    itemDrawGeos.Add(draw_1.GeoData);
                    itemDrawGeos.Add(draw_2.GeoData);
                    paint.itemGeometry(itemDrawGeos);
                }
            }
        }
    }
}
