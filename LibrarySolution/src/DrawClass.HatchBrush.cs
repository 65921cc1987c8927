/*
 * Builds a repeating WPF DrawingBrush that paints a hatch pattern in two colors. GetHatchBrush
 * picks a tile size and a set of line, rectangle or point geometries for the requested HatchType.
 * It lays those shapes, stroked in the fore color, over a solid rectangle of the back color. It
 * then sets the brush to repeat that tile at its exact size and freezes the brush when it can.
 */
using System.Windows;
using System.Windows.Media;

namespace LibrarySolution
{
    public static partial class DrawClass
    {
        /// <summary>
        /// Создать клист для браша из типа штриховки и цветов
        /// </summary>
        public static System.Windows.Media.DrawingBrush GetHatchBrush(HatchType yHatchType, System.Windows.Media.Color clrForeColor, System.Windows.Media.Color clrBackColor)
        {
            // The brush is created up front, but its Drawing and tiling settings are filled in
            // only at the end, after the pattern geometry and colors are settled.
            System.Windows.Media.DrawingBrush brush = new System.Windows.Media.DrawingBrush();

            // group holds the pattern shapes for the chosen hatch type; linegroup is a second set
            // that gets its own drawing only when it has children, and no case below adds to it.
            System.Windows.Media.GeometryGroup group = new System.Windows.Media.GeometryGroup();
            System.Windows.Media.GeometryGroup linegroup = new System.Windows.Media.GeometryGroup();

            // H and W are the tile height and width in device-independent units; a HatchType not
            // matched by the switch leaves both at 0 and the group empty, giving a zero-sized
            // tile.
            int H = 0, W = 0;
            // Every case below sets HT_LINE, so the shapes are stroked with a pen rather than
            // filled.
            HatchMode yHatchMode = HatchMode.HT_LINE;
            bool bAntialias = true;

            switch (yHatchType)
            {
                case HatchType.HORIZONTAL:
                    H = 8;
                    W = 8;
                    // A line along the top edge of an 8 by 8 tile, repeated by tiling, gives one
                    // horizontal line every 8 units.
                    group.Children.Add(mp_GLine(0, 0, 7, 0));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.VERTICAL:
                    H = 8;
                    W = 8;
                    group.Children.Add(mp_GLine(0, 0, 0, 7));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.FORWARDDIAGONAL:
                    H = 16;
                    W = 16;
                    // The four segments at slope 1 sit 8 units apart inside a 16 by 16 tile; the
                    // corner pieces at offsets 12 and 4 join up with those of the next tile, so
                    // the lines run on without breaks.
                    group.Children.Add(mp_GLine(0, 12, 3, 15));
                    group.Children.Add(mp_GLine(0, 4, 11, 15));
                    group.Children.Add(mp_GLine(4, 0, 15, 11));
                    group.Children.Add(mp_GLine(12, 0, 15, 3));
                    // Debug.Write is compiled only in builds that define DEBUG, so this writes the
                    // group to the debug listeners there and does nothing in release builds.
                    System.Diagnostics.Debug.Write(group);
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.BACKWARDDIAGONAL:
                    H = 16;
                    W = 16;
                    group.Children.Add(mp_GLine(0, 12, 3, 15));
                    group.Children.Add(mp_GLine(0, 4, 11, 15));
                    group.Children.Add(mp_GLine(4, 0, 15, 11));
                    group.Children.Add(mp_GLine(12, 0, 15, 3));
                    // Same segments as the forward diagonal, turned 90 degrees about (8, 8), the
                    // tile centre, which flips the slope while keeping the pattern inside the 16
                    // by 16 tile.
                    group.Transform = new System.Windows.Media.RotateTransform(90, 8, 8);
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.LARGEGRID:
                    H = 8;
                    W = 8;
                    // A top edge and a left edge per 8 by 8 tile; when tiled, they form a square
                    // grid with 8-unit cells.
                    group.Children.Add(mp_GLine(0, 0, 7, 0));
                    group.Children.Add(mp_GLine(0, 0, 0, 7));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.DIAGONALCROSS:
                    H = 7;
                    W = 7;
                    // The rectangle is turned 45 degrees about (3, 3), near the middle of the 7 by
                    // 7 tile, so its edges run diagonally and adjacent tiles form a diagonal
                    // lattice.
                    group.Children.Add(mp_GRect(1, 1, 5, 5));
                    group.Transform = new System.Windows.Media.RotateTransform(45, 3, 3);
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.PERCENT05:
                    H = 8;
                    W = 8;
                    // The percentage cases differ by how many points fall in the tile: here 2
                    // points in an 8 by 8 tile (64 cells), PERCENT10 has 4 in 64, PERCENT20 has 2
                    // in a 4 by 4 tile (16 cells), PERCENT25 has 4 in 16 and PERCENT30 has 6 in
                    // 16.
                    group.Children.Add(mp_GPoint(0, 4));
                    group.Children.Add(mp_GPoint(4, 0));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.PERCENT10:
                    H = 8;
                    W = 8;
                    group.Children.Add(mp_GPoint(0, 2));
                    group.Children.Add(mp_GPoint(4, 0));
                    group.Children.Add(mp_GPoint(0, 6));
                    group.Children.Add(mp_GPoint(4, 4));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.PERCENT20:
                    H = 4;
                    W = 4;
                    group.Children.Add(mp_GPoint(0, 0));
                    group.Children.Add(mp_GPoint(2, 2));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.PERCENT25:
                    H = 4;
                    W = 4;
                    group.Children.Add(mp_GPoint(0, 0));
                    group.Children.Add(mp_GPoint(0, 2));
                    group.Children.Add(mp_GPoint(2, 1));
                    group.Children.Add(mp_GPoint(2, 3));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.PERCENT30:
                    H = 4;
                    W = 4;
                    group.Children.Add(mp_GPoint(0, 0));
                    group.Children.Add(mp_GPoint(1, 1));
                    group.Children.Add(mp_GPoint(2, 2));
                    group.Children.Add(mp_GPoint(3, 3));
                    group.Children.Add(mp_GPoint(2, 0));
                    group.Children.Add(mp_GPoint(0, 2));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.PERCENT40:
                    H = 8;
                    W = 8;
                    // 30 points across the 64 cells of this 8 by 8 tile, mostly on alternating
                    // cells in each row.
                    group.Children.Add(mp_GPoint(0, 0));
                    group.Children.Add(mp_GPoint(2, 0));
                    group.Children.Add(mp_GPoint(4, 0));
                    group.Children.Add(mp_GPoint(6, 0));
                    group.Children.Add(mp_GPoint(3, 1));
                    group.Children.Add(mp_GPoint(5, 1));
                    group.Children.Add(mp_GPoint(7, 1));
                    group.Children.Add(mp_GPoint(0, 2));
                    group.Children.Add(mp_GPoint(2, 2));
                    group.Children.Add(mp_GPoint(4, 2));
                    group.Children.Add(mp_GPoint(6, 2));
                    group.Children.Add(mp_GPoint(1, 3));
                    group.Children.Add(mp_GPoint(3, 3));
                    group.Children.Add(mp_GPoint(5, 3));
                    group.Children.Add(mp_GPoint(7, 3));
                    group.Children.Add(mp_GPoint(0, 4));
                    group.Children.Add(mp_GPoint(2, 4));
                    group.Children.Add(mp_GPoint(4, 4));
                    group.Children.Add(mp_GPoint(6, 4));
                    group.Children.Add(mp_GPoint(1, 5));
                    group.Children.Add(mp_GPoint(3, 5));
                    group.Children.Add(mp_GPoint(7, 5));
                    group.Children.Add(mp_GPoint(0, 6));
                    group.Children.Add(mp_GPoint(2, 6));
                    group.Children.Add(mp_GPoint(4, 6));
                    group.Children.Add(mp_GPoint(6, 6));
                    group.Children.Add(mp_GPoint(1, 7));
                    group.Children.Add(mp_GPoint(3, 7));
                    group.Children.Add(mp_GPoint(5, 7));
                    group.Children.Add(mp_GPoint(7, 7));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.PERCENT50:
                    H = 2;
                    W = 2;
                    // Two diagonal points in a 2 by 2 tile give a checkerboard: 2 of 4 cells.
                    group.Children.Add(mp_GPoint(0, 0));
                    group.Children.Add(mp_GPoint(1, 1));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.PERCENT60:
                    H = 4;
                    W = 4;
                    // 10 of the 16 cells in this 4 by 4 tile are set; PERCENT70 below sets 12 of
                    // 16.
                    group.Children.Add(mp_GPoint(0, 0));
                    group.Children.Add(mp_GPoint(2, 0));
                    group.Children.Add(mp_GPoint(3, 0));
                    group.Children.Add(mp_GPoint(1, 1));
                    group.Children.Add(mp_GPoint(3, 1));
                    group.Children.Add(mp_GPoint(0, 2));
                    group.Children.Add(mp_GPoint(1, 2));
                    group.Children.Add(mp_GPoint(2, 2));
                    group.Children.Add(mp_GPoint(1, 3));
                    group.Children.Add(mp_GPoint(3, 3));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.PERCENT70:
                    H = 4;
                    W = 4;
                    group.Children.Add(mp_GPoint(1, 0));
                    group.Children.Add(mp_GPoint(2, 0));
                    group.Children.Add(mp_GPoint(3, 0));
                    group.Children.Add(mp_GPoint(0, 1));
                    group.Children.Add(mp_GPoint(1, 1));
                    group.Children.Add(mp_GPoint(3, 1));
                    group.Children.Add(mp_GPoint(1, 2));
                    group.Children.Add(mp_GPoint(2, 2));
                    group.Children.Add(mp_GPoint(3, 2));
                    group.Children.Add(mp_GPoint(0, 3));
                    group.Children.Add(mp_GPoint(1, 3));
                    group.Children.Add(mp_GPoint(3, 3));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.PERCENT75:
                    H = 4;
                    W = 4;
                    // Only 2 points are set here. InvertColors then receives both colors by
                    // reference, so whatever it does to them takes effect in the brushes built
                    // after the switch.
                    group.Children.Add(mp_GPoint(2, 0));
                    group.Children.Add(mp_GPoint(0, 2));

                    // This call must stay inside the switch, before the colors are read to build
                    // the background and pens below.
                    InvertColors(ref clrForeColor, ref clrBackColor);

                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.PERCENT80:
                    // This tile is 8 wide and 8 high. The points at x=3 and x=7 have y values
                    // up to 6, which fit inside it.
                    H = 8;
                    W = 8;
                    group.Children.Add(mp_GPoint(3, 0));
                    group.Children.Add(mp_GPoint(3, 4));
                    group.Children.Add(mp_GPoint(7, 2));
                    group.Children.Add(mp_GPoint(7, 6));

                    // As with PERCENT75, the colors are handed to InvertColors by reference after
                    // the sparse points are added.
                    InvertColors(ref clrForeColor, ref clrBackColor);

                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.PERCENT90:
                    H = 8;
                    W = 8;
                    group.Children.Add(mp_GPoint(0, 5));
                    group.Children.Add(mp_GPoint(4, 1));

                    // Two points in an 8 by 8 tile, followed by the same color handling as
                    // PERCENT75 and PERCENT80.
                    InvertColors(ref clrForeColor, ref clrBackColor);

                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.LIGHTDOWNWARDDIAGONAL:
                    H = 4;
                    W = 4;
                    // Four points on the main diagonal of a 4 by 4 tile; tiling joins them into a
                    // continuous thin diagonal every 4 units.
                    group.Children.Add(mp_GPoint(0, 0));
                    group.Children.Add(mp_GPoint(1, 1));
                    group.Children.Add(mp_GPoint(2, 2));
                    group.Children.Add(mp_GPoint(3, 3));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
                case HatchType.LIGHTUPWARDDIAGONAL:
                    H = 4;
                    W = 4;
                    // The mirror of the case above: the points run from bottom left to top right.
                    group.Children.Add(mp_GPoint(0, 3));
                    group.Children.Add(mp_GPoint(1, 2));
                    group.Children.Add(mp_GPoint(2, 1));
                    group.Children.Add(mp_GPoint(3, 0));
                    yHatchMode = HatchMode.HT_LINE;
                    break;
            }

            // The background fills the whole W by H tile with the back color and has no outline,
            // so any cell not covered by a shape shows this color.
            System.Windows.Media.GeometryDrawing background = new System.Windows.Media.GeometryDrawing(
               new System.Windows.Media.SolidColorBrush(clrBackColor), null,
                   new System.Windows.Media.RectangleGeometry(new Rect(0, 0, W, H)));

            System.Windows.Media.SolidColorBrush foreBrush = new System.Windows.Media.SolidColorBrush(clrForeColor);
            // Pens are 1 unit wide. Freezing the brush and pen makes them immutable, which lets
            // WPF share them and skip change tracking.
            System.Windows.Media.Pen forePen = new System.Windows.Media.Pen(foreBrush, 1);
            foreBrush.Freeze();
            forePen.Freeze();

            // A separate brush and pen, in the same fore color, serve linegroup.
            System.Windows.Media.SolidColorBrush foreLineBrush = new System.Windows.Media.SolidColorBrush(clrForeColor);
            System.Windows.Media.Pen foreLinePen = new System.Windows.Media.Pen(foreLineBrush, 1);
            foreLineBrush.Freeze();
            foreLinePen.Freeze();

            // Assign the geometry to the right brush
            System.Windows.Media.GeometryDrawing hatch = null;
            System.Windows.Media.GeometryDrawing linehatch = null;
            // HT_RECTANGLE fills the shapes with the fore brush and no pen; HT_LINE strokes them
            // with the 1-unit pen and no fill.
            switch (yHatchMode)
            {
                case HatchMode.HT_RECTANGLE:
                    hatch = new System.Windows.Media.GeometryDrawing(foreBrush, null, group);
                    // linehatch is built only when linegroup has children; otherwise it stays null
                    // and is not added to the drawing group.
                    if (linegroup.Children.Count > 0)
                    {
                        linehatch = new System.Windows.Media.GeometryDrawing(foreLineBrush, null, linegroup);
                    }
                    break;
                case HatchMode.HT_LINE:
                    hatch = new System.Windows.Media.GeometryDrawing(null, forePen, group);
                    if (linegroup.Children.Count > 0)
                    {
                        linehatch = new System.Windows.Media.GeometryDrawing(null, foreLinePen, linegroup);
                    };
                    break;
            }

            // Add the background and foreground to a DrawingGroup
            System.Windows.Media.DrawingGroup dg = new System.Windows.Media.DrawingGroup();

            // bAntialias is always true here, so the group is always set to EdgeMode.Aliased,
            // which draws the 1-unit strokes and points with hard pixel edges.
            if (bAntialias)
                dg.SetValue(System.Windows.Media.RenderOptions.EdgeModeProperty, System.Windows.Media.EdgeMode.Aliased);
            if (linehatch != null)
            {
                dg.Children.Add(linehatch);
            }
            // Children draw in the order they are added, so the background goes down first and the
            // hatch is drawn over it.
            dg.Children.Add(background);
            dg.Children.Add(hatch);

            // Create a brush to hold the DrawingGroup
            brush.Drawing = dg;
            // With Stretch.None and an absolute W by H viewport, the drawing is not scaled to the
            // target; it is repeated every W units across and H units down. For PERCENT50 that is
            // a 2 by 2 checker tile.
            brush.Stretch = System.Windows.Media.Stretch.None;
            brush.ViewportUnits = System.Windows.Media.BrushMappingMode.Absolute;
            brush.Viewport = new System.Windows.Rect(0, 0, W, H);
            brush.TileMode = System.Windows.Media.TileMode.Tile;
            // The CanFreeze check avoids the exception Freeze throws when some part of the drawing
            // cannot be frozen; in that case the brush is returned still mutable.
            if (brush.CanFreeze) brush.Freeze();

            return brush;
        }
    }
}
