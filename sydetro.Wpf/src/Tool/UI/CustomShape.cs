/*
 * Paints its Fill as a rectangle covering the whole render size, ignoring any stroke. When Fill is
 * a solid brush whose color equals the transparent color, it draws a light gray and white
 * checkerboard instead.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace sydetro.Wpf.Tool.UI
{
    public class CustomShape : Shape
    {
        protected override Geometry DefiningGeometry
        {
            // An empty geometry group gives the base Shape nothing to draw or measure, so all
            // visible output comes from OnRender.
            get { return new GeometryGroup(); }
        }

        protected override void OnRender( DrawingContext drawingContext )
        {
            // With no Fill nothing is drawn at all, not even the empty base geometry.
            if ( Fill == null )
                return;

            // Any other brush type makes sb null and is drawn as a plain fill.
            SolidColorBrush sb = Fill as SolidColorBrush;
            // Only a color equal to Transparent's own color matches; other fully transparent
            // colors take the plain fill path and draw nothing visible.
            if ( sb != null && sb.Color == Brushes.Transparent.Color ) {
                DrawingBrush gB = new DrawingBrush();

                GeometryDrawing geometryDrawingWhiteBrush = new GeometryDrawing(
                    Brushes.White,
                    null,
                    new RectangleGeometry( new Rect( 0, 0, 400, 400 ) ) );

                GeometryGroup geometryGroup = new GeometryGroup();

                geometryGroup.Children.Add( new RectangleGeometry( new Rect( 0, 0, 200, 200 ) ) );
                geometryGroup.Children.Add( new RectangleGeometry( new Rect( 200, 200, 200, 200 ) ) );

                GeometryDrawing geometryDrawingGrayBrush = new GeometryDrawing(
                    new SolidColorBrush( Colors.LightGray ),
                    null,
                    geometryGroup );

                var drawingGroup = new DrawingGroup();
                drawingGroup.Children.Add( geometryDrawingWhiteBrush );
                drawingGroup.Children.Add( geometryDrawingGrayBrush );

                gB.Drawing = drawingGroup;
                // The 400 by 400 drawing is squeezed into 10 by 10 absolute tiles, so each white
                // or gray square is 5 by 5 units on screen.
                gB.Viewport = new Rect( 0, 0, 10, 10 );
                gB.ViewportUnits = BrushMappingMode.Absolute;
                gB.TileMode = TileMode.Tile;

                drawingContext.DrawRectangle(
                    gB,
                    null,
                    new Rect( 0, 0, RenderSize.Width, RenderSize.Height ) );
            }
            else {
                drawingContext.DrawRectangle(
                        Fill,
                        null,
                        new Rect( 0, 0, RenderSize.Width, RenderSize.Height ) );
            }
            base.OnRender( drawingContext );
        }
    }
}
