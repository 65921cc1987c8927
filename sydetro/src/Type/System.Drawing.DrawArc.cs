/*
 * Draws an arc item's outline on the paint target, then passes the arc's geometry to the paint
 * callback. The method works out its rectangle and sets temporary GDI render state. It pulls the
 * layer through ScriptDataCheck and draws the line only when LineUse is on. It then restores GDI
 * state and hands the geometry on in normal view only.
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
using Color = System.Drawing.Color;
using Rectangle = System.Windows.Shapes.Rectangle;
using Size = System.Windows.Size;

namespace sydetro.Type
{
    public static partial class System_Drawing
    {
        public static void BD_DrawArcDraw(ItemPaintArgs paint, Rect DrawArea, BD_DrawArc item, BDEditorData Data)
        {
            BD_DrawArc item_1 = item;
            System.Drawing.Color bgcolor_1 = item_1.GraphicLayer.Background.FillColor;

            // The layer's own rectangle replaces the given area only when both width and height
            // are zero; an area of 0 by 5 is kept as it is.
            if (DrawArea.Width == 0 && DrawArea.Height == 0)
            {
                DrawArea = new Rect(item_1.GraphicLayer.Rect_X, item_1.GraphicLayer.Rect_Y, item_1.GraphicLayer.Rect_Width, item_1.GraphicLayer.Rect_Height);
            }
            Rect bdrawarea_1 = DrawArea;

            // 렌더링 옵션 및 임시 색상 설정 
            if (paint.DrawType == BDEditorDrawTypes.GDI)
            {
                // RenderTempResetData undoes this temporary state after drawing, so any new
                // drawing step belongs between the two calls.
                Var.RenderTempData(paint.g);
                Var.RenderOption(paint.g, RenderTypes.QualityDrawing1);
            }

            // 데이터 

            BD_GraphicsLayer itemLayer_1 = ScriptDataCheck(paint, item_1.GraphicLayer);


            // 선그리기
            BD_LineSetting line_1 = itemLayer_1.FigureLine;

            // Starts as an empty result so that the geometry list below still gets an entry when
            // the line is switched off.
            DrawResult draw_2 = new DrawResult();
            if (line_1.LineUse)
            {
                draw_2 = paint.DrawArc(line_1.LineColor, line_1.LineThickness, line_1.LineDashStyle, bdrawarea_1, item_1.StartAngle, item_1.EndAngle);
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
                    itemDrawGeos.Add(draw_2.GeoData);
                    paint.itemGeometry(itemDrawGeos);
                }
            }
        }
    }
}
