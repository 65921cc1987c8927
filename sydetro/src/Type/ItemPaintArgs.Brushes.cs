/*
 * Translates GDI+ drawing inputs for code that paints with both System.Drawing and WPF types.
 * Pie-slice outlines become GraphicsPath objects, GDI+ brushes become WPF brushes or resized GDI+
 * gradients, GDI+ fonts become glyph-run settings, and EMF images are loaded through a keyed
 * cache. CoreFILLImage consumes a pending TempMetafile and TempAngleInfo held in
 * sydetro.Type.System_Drawing, and TransWPFBrush consumes TempAngleInfo. Both values must
 * therefore be set right before the call they are meant for. CoreFILLImage, TransWPFBrush and
 * TransGDIBrush can dispose the brush they receive, so callers keep only what comes back. Texture
 * WrapMode values are read as WPF Stretch modes through TransGDIStretch in both image paths.
 */
using System;
using System.Runtime.CompilerServices;

using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Media;
using System.Drawing.Drawing2D;
using System.IO;
using Rectangle = System.Drawing.Rectangle;
using Point = System.Windows.Point;
using PointF = System.Drawing.PointF;
using Size = System.Windows.Size;
using Brush = System.Drawing.Brush;
using LinearGradientBrush = System.Windows.Media.LinearGradientBrush;
using sydetro;
namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        /// <summary>
        /// Builds a pie-slice outline from a straight edge between m_Center and m_Start, an arc,
        /// and an edge between m_Center and m_End. m_Type picks how much of an ellipse Area holds
        /// (whole, half, quarter or three quarters), and followDirection picks which part. Together
        /// they set the arc's bounding box and angles. An m_Type with no case, or a direction with
        /// no case under Half, Quarter or QuarterThree, yields a path with no figures. The caller
        /// owns and disposes the returned path.
        /// </summary>
        public GraphicsPath GraphicsPath_DrawPie(Point m_Start, Point m_Center, Point m_End, Size m_Size, double Angle_Value, bool CounterClockWise, BD_PiePannelShape m_Type, BD_PiePannelShapeLoaction followDirection, Rect Area)
        {
            GraphicsPath path = new GraphicsPath();
            // With Winding, regions covered twice by the edges and the arc still fill, where the
            // Alternate default would leave such overlaps empty.
            path.FillMode = FillMode.Winding;

            // A start, center or end that fails this check returns the empty path before any
            // geometry is added.
            if (m_Start.isNaNOrInfinity()) return path;
            if (m_Center.isNaNOrInfinity()) return path;
            if (m_End.isNaNOrInfinity()) return path;
            switch (m_Type)
            {
                case BD_PiePannelShape.Ellipse:
                    // Full ellipse: Area itself bounds the arc, and the sweep direction follows
                    // only the sign of Angle_Value, since GDI+ AddArc sweeps clockwise on screen
                    // for positive values.
                    path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                    // Start angles are GDI+ degrees measured clockwise from the positive x axis
                    // with y pointing down: Right 0, Bottom 90, Left 180, Top 270. Any other
                    // direction adds no arc, which leaves just the two edges.
                    switch (followDirection)
                    {
                        case BD_PiePannelShapeLoaction.Left: { path.AddArc((float)Area.X, (float)Area.Y, (float)Area.Width, (float)Area.Height, 180, (float)Angle_Value); } break;
                        case BD_PiePannelShapeLoaction.Top: { path.AddArc((float)Area.X, (float)Area.Y, (float)Area.Width, (float)Area.Height, 270, (float)Angle_Value); } break;
                        case BD_PiePannelShapeLoaction.Right: { path.AddArc((float)Area.X, (float)Area.Y, (float)Area.Width, (float)Area.Height, 0, (float)Angle_Value); } break;
                        case BD_PiePannelShapeLoaction.Bottom: { path.AddArc((float)Area.X, (float)Area.Y, (float)Area.Width, (float)Area.Height, 90, (float)Angle_Value); } break;
                    }
                    // Within one figure GDI+ joins each new segment to the previous end point, so
                    // this edge is preceded by a connector from the arc's end to m_Center. Filling
                    // then closes from m_End back to the figure's first point.
                    path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);

                    break;

                // Half: Area holds half an ellipse, so the arc box is doubled along one axis, and
                // shifted when needed, to put the chosen half inside Area. CounterClockWise only
                // picks the GDI+ start angle; the sweep is Angle_Value as given.
                case BD_PiePannelShape.Half:

                    switch (followDirection)
                    {
                        // Left half: the ellipse spans Area.X to Area.X + 2 × Width, so its left
                        // half (angles 90 through 270) lies in Area. Example: Area 0,0,50,100
                        // gives an arc box of 0,0,100,100 centred at 50,50.
                        case BD_PiePannelShapeLoaction.Left:
                            {
                                path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                if (CounterClockWise == true)
                                {
                                    path.AddArc((float)Area.X, (float)Area.Y, (float)(Area.Width * 2), (float)Area.Height, 270, (float)Angle_Value);
                                }
                                else
                                {
                                    path.AddArc((float)Area.X, (float)Area.Y, (float)(Area.Width * 2), (float)Area.Height, 90, (float)Angle_Value);
                                }
                                path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                            }
                            break;
                        // Top half: the height is doubled downward from Area.Y, so the upper half
                        // (angles 180 to 360) lies in Area. The start angle is 0 for
                        // counterclockwise and 180 otherwise.
                        case BD_PiePannelShapeLoaction.Top:
                            {
                                path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                if (CounterClockWise == true)
                                {
                                    path.AddArc((float)Area.X, (float)Area.Y, (float)(Area.Width), (float)Area.Height * 2, 0, (float)Angle_Value);
                                }
                                else
                                {
                                    path.AddArc((float)Area.X, (float)Area.Y, (float)(Area.Width), (float)Area.Height * 2, 180, (float)Angle_Value);
                                }
                                path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                            }
                            break;
                        // Right half: the box starts one Area width to the left and is twice as
                        // wide. That puts the ellipse centre on Area's left edge, so its right
                        // half (angles 270 through 90) lies in Area.
                        case BD_PiePannelShapeLoaction.Right:
                            {
                                path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                if (CounterClockWise == true)
                                {
                                    path.AddArc((float)Area.X - (float)(Area.Width), (float)Area.Y, (float)(Area.Width * 2), (float)Area.Height, 90, (float)Angle_Value);
                                }
                                else
                                {
                                    path.AddArc((float)Area.X - (float)(Area.Width), (float)Area.Y, (float)(Area.Width * 2), (float)Area.Height, 270, (float)Angle_Value);
                                }
                                path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                            }
                            break;
                        // Bottom half: the box starts one Area height above and is twice as tall,
                        // putting the centre on Area's top edge so the lower half (angles 0 to
                        // 180) lies in Area. Both branches add the same two edges; only the start
                        // angle differs.
                        case BD_PiePannelShapeLoaction.Bottom:
                            if (CounterClockWise == true)
                            {
                                path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                path.AddArc((float)Area.X, (float)Area.Y - (float)(Area.Height), (float)(Area.Width), (float)Area.Height * 2, 180, (float)Angle_Value);
                                path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                            }
                            else
                            {
                                path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                path.AddArc((float)Area.X, (float)Area.Y - (float)(Area.Height), (float)(Area.Width), (float)Area.Height * 2, 0, (float)Angle_Value);
                                path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                            }
                            break;
                    }
                    break;


                // Quarter and QuarterThree hand start and end angles plus an EllipseDirection to
                // GraphicsPat_ArcShape, instead of a GDI+ start and sweep. These angles therefore
                // follow that helper's convention, not AddArc's. Each returned arc path is
                // appended with connect false, so it begins its own figure.
                case BD_PiePannelShape.Quarter:
                    {
                        double Length_Arc;



                        switch (followDirection)
                        {
                            case BD_PiePannelShapeLoaction.Top:
                                {
                                    // Only the size of Angle_Value is used; the direction comes
                                    // from CounterClockWise alone. The 1.0f factor is a float, but
                                    // the result stays double.
                                    Length_Arc = 1.0f * Math.Abs(Angle_Value);
                                    // A zero sweep is raised to 1 degree, so the start and end
                                    // angles passed on always differ.
                                    if (Length_Arc == 0) Length_Arc = 1;
                                    if (CounterClockWise == true)
                                    {
                                        // The box doubles Area's height from its top. Example:
                                        // Angle_Value −30 gives Length_Arc 30 and angles 45 to 75.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y, Area.Width, Area.Height * 2), 45, 45 + Length_Arc, sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                                    }
                                    else
                                    {
                                        // Clockwise mirror: the span ends at 135 instead of
                                        // starting at 45, and is still passed as Counterclockwise.
                                        // Example: Length_Arc 30 gives 105 to 135.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y, Area.Width, Area.Height * 2), 135 - Length_Arc, 135, sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                        path.AddPath(pt, false);
                                        // This edge runs from m_End into m_Center, the reverse of
                                        // the counterclockwise branch, so the figure's last point
                                        // is the centre.
                                        path.AddLine((float)m_End.X, (float)m_End.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                }
                                break;
                            case BD_PiePannelShapeLoaction.Bottom:
                                {
                                    Length_Arc = 1.0f * Math.Abs(Angle_Value);
                                    if (Length_Arc == 0) Length_Arc = 1;
                                    if (CounterClockWise == true)
                                    {
                                        // The box starts one Area height above and is twice as
                                        // tall. The span is 225 to 225 + Length_Arc. Here the
                                        // m_End edge comes before the arc and the m_Start edge
                                        // after it, ending at m_Center.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y - Area.Height, Area.Width, Area.Height * 2), 225, 225 + Length_Arc, sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_Start.X, (float)m_Start.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                    else
                                    {
                                        // Passed as Clockwise, running from 135 + Length_Arc back
                                        // to 135. Example: Length_Arc 30 gives 165 to 135.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y - Area.Height, Area.Width, Area.Height * 2), 135 + Length_Arc, 135, sydetro.Type.EllipseDirection.Clockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_End.X, (float)m_End.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                }
                                break;
                            case BD_PiePannelShapeLoaction.BottomRight:
                                {
                                    Length_Arc = 1.0f * Math.Abs(Angle_Value);
                                    if (Length_Arc == 0) Length_Arc = 1;
                                    if (CounterClockWise == true)
                                    {
                                        // The box is twice Area's size, placed one width left and
                                        // one height up, so the ellipse centre is Area's top-left
                                        // corner and Area holds one quadrant. The span 270 to 360
                                        // − (90 − Length_Arc) equals 270 to 270 + Length_Arc; for
                                        // 30 that is 270 to 300.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X - (float)(Area.Width), Area.Y - (float)(Area.Height), (float)(Area.Width * 2), (float)(Area.Height * 2)), 270, 360 - (90 - Length_Arc), sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_Start.X, (float)m_Start.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                    else
                                    {
                                        // The clockwise start is 270 + (90 − Length_Arc), so
                                        // capping 90 at 89 moves a full-quadrant start from 270 to
                                        // 271. For Length_Arc 30 the span is 330 to 360.
                                        if (Length_Arc == 90) Length_Arc = 89;
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X - (float)(Area.Width), Area.Y - (float)(Area.Height), (float)(Area.Width * 2), (float)(Area.Height * 2)), 270 + (90 - Length_Arc), 360, sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_End.X, (float)m_End.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                }
                                break;
                            case BD_PiePannelShapeLoaction.BottomLeft:
                                {
                                    Length_Arc = 1.0f * Math.Abs(Angle_Value);
                                    if (Length_Arc == 0) Length_Arc = 1;
                                    if (CounterClockWise == true)
                                    {
                                        // The box is twice Area's size, shifted one height up,
                                        // which centres the ellipse on Area's top-right corner.
                                        // The counterclockwise span is 180 to 180 + Length_Arc.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y - (float)(Area.Height), (float)(Area.Width * 2), (float)(Area.Height * 2)), 180, 180 + Length_Arc, sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_Start.X, (float)m_Start.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                    else
                                    {
                                        // Same 89-degree cap as BottomRight. The span is 180 + (90
                                        // − Length_Arc) to 270: for example 240 to 270 for 30, and
                                        // 181 to 270 when the sweep was 90.
                                        if (Length_Arc == 90) Length_Arc = 89;
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y - (float)(Area.Height), (float)(Area.Width * 2), (float)(Area.Height * 2)), 180 + (90 - Length_Arc), 270, sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_End.X, (float)m_End.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                }
                                break;
                            case BD_PiePannelShapeLoaction.TopRight:
                                {
                                    Length_Arc = 1.0f * Math.Abs(Angle_Value);
                                    if (Length_Arc == 0) Length_Arc = 1;
                                    if (CounterClockWise == true)
                                    {
                                        // The box is shifted one width left, which centres the
                                        // ellipse on Area's bottom-left corner. 90 − (90 −
                                        // Length_Arc) reduces to Length_Arc, so the span is 0 to
                                        // Length_Arc. Neither TopRight branch applies the 89 cap.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X - (float)(Area.Width), Area.Y, (float)(Area.Width * 2), (float)(Area.Height * 2)), 0, 90 - (90 - Length_Arc), sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_Start.X, (float)m_Start.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                    else
                                    {
                                        // The clockwise span is 90 − Length_Arc to 90, so
                                        // Length_Arc 90 gives 0 to 90 here.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X - (float)(Area.Width), Area.Y, (float)(Area.Width * 2), (float)(Area.Height * 2)), 90 - Length_Arc, 90, sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_End.X, (float)m_End.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                }
                                break;
                            case BD_PiePannelShapeLoaction.TopLeft:
                                {
                                    Length_Arc = 1.0f * Math.Abs(Angle_Value);
                                    if (Length_Arc == 0) Length_Arc = 1;
                                    if (CounterClockWise == true)
                                    {
                                        // The box sits at Area's origin at double size, which
                                        // centres the ellipse on Area's bottom-right corner. The
                                        // span 90 to 180 − (90 − Length_Arc) is 90 to 90 +
                                        // Length_Arc.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y, (float)(Area.Width * 2), (float)(Area.Height * 2)), 90, 180 - (90 - Length_Arc), sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_Start.X, (float)m_Start.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                    else
                                    {
                                        // The clockwise span is 180 − Length_Arc to 180, for
                                        // example 150 to 180 for 30.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y, (float)(Area.Width * 2), (float)(Area.Height * 2)), 180 - Length_Arc, 180, sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_End.X, (float)m_End.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                }
                                break;
                            case BD_PiePannelShapeLoaction.Left:
                                {
                                    Length_Arc = 1.0f * Math.Abs(Angle_Value);
                                    if (Length_Arc == 0) Length_Arc = 1;
                                    if (CounterClockWise == true)
                                    {
                                        // The box is twice as wide at full height, which centres
                                        // the ellipse on the midpoint of Area's right edge. The
                                        // span is 135 to 135 + Length_Arc, and both edges start at
                                        // m_Center.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y, (float)(Area.Width * 2), (float)(Area.Height)), 135, 135 + Length_Arc, sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                                    }
                                    else
                                    {
                                        // Passed as Clockwise, running from −135 + Length_Arc back
                                        // to −135, for example −105 to −135 for 30.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y, (float)(Area.Width * 2), (float)(Area.Height)), -135 + Length_Arc, -135, sydetro.Type.EllipseDirection.Clockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_End.X, (float)m_End.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }

                                }
                                break;
                            case BD_PiePannelShapeLoaction.Right:
                                {
                                    Length_Arc = 1.0f * Math.Abs(Angle_Value);
                                    if (Length_Arc == 0) Length_Arc = 1;
                                    if (CounterClockWise == true)
                                    {
                                        // The box starts one width left and is twice as wide,
                                        // which centres the ellipse on the midpoint of Area's left
                                        // edge. The span is −45 to −45 + Length_Arc, for example
                                        // −45 to −15 for 30.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X - (float)(Area.Width), Area.Y, (float)(Area.Width * 2), (float)(Area.Height)), -45, -45 + Length_Arc, sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                                    }
                                    else
                                    {
                                        // The clockwise span is 45 − Length_Arc to 45, still
                                        // passed as Counterclockwise; for 30 that is 15 to 45.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X - (float)(Area.Width), Area.Y, (float)(Area.Width * 2), (float)(Area.Height)), 45 - Length_Arc, 45, sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_End.X, (float)m_End.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                }
                                break;

                        }
                    }
                    break;
                // Three quarters: Area bounds the whole ellipse, and only Top and Bottom have
                // cases, so other directions leave the path empty.
                case BD_PiePannelShape.QuarterThree:
                    {
                        switch (followDirection)
                        {
                            case BD_PiePannelShapeLoaction.Top:
                                {
                                    var Length_Arc = 1.0f * Math.Abs(Angle_Value);
                                    if (Length_Arc == 0) Length_Arc = 1;
                                    if (CounterClockWise == true)
                                    {
                                        // The span is −45 to 225 − (270 − Length_Arc), which
                                        // equals Length_Arc − 45. A 270 sweep gives −45 to 225,
                                        // and a 100 sweep gives −45 to 55.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y, Area.Width, Area.Height), -45, 225 - (270 - Length_Arc), sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_Start.X, (float)m_Start.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                    else
                                    {
                                        // The start is −45 + (270 − Length_Arc), so the 269 cap
                                        // turns a full 270 into −44 to 225. For 100 the span is
                                        // 125 to 225.
                                        if (Length_Arc == 270) Length_Arc = 269;
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y, Area.Width, Area.Height), -45 + (270 - Length_Arc), 225, sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_End.X, (float)m_End.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                }
                                break;
                            case BD_PiePannelShapeLoaction.Bottom:
                                {
                                    var Length_Arc = 1.0f * Math.Abs(Angle_Value);
                                    if (Length_Arc == 0) Length_Arc = 1;
                                    if (CounterClockWise == true)
                                    {
                                        // The span 135 to 405 − (270 − Length_Arc) equals 135 to
                                        // 135 + Length_Arc. Here 405 is 45 plus a full turn.
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y, Area.Width, Area.Height), 135, 405 - (270 - Length_Arc), sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_End.X, (float)m_End.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_Start.X, (float)m_Start.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                    else
                                    {
                                        // With the 269 cap, a full sweep gives 136 to 405. For 100
                                        // the span is 305 to 405.
                                        if (Length_Arc == 270) Length_Arc = 269;
                                        var pt = GraphicsPat_ArcShape(new Rect(Area.X, Area.Y, Area.Width, Area.Height), 135 + (270 - Length_Arc), 405, sydetro.Type.EllipseDirection.Counterclockwise);
                                        path.AddLine((float)m_Center.X, (float)m_Center.Y, (float)m_Start.X, (float)m_Start.Y);
                                        path.AddPath(pt, false);
                                        path.AddLine((float)m_End.X, (float)m_End.Y, (float)m_Center.X, (float)m_Center.Y);
                                    }
                                }
                                break;
                        }
                    }
                    break;
            }


            // The path is returned even when nothing was added, so callers must treat an empty
            // path as nothing to draw.
            return path;
        }

        /// <summary>
        /// Fills rr, or Realgp when it is given, with the texture's image, clipped to the shape.
        /// This method disposes Targetbr, so callers must not use the brush afterwards. A metafile
        /// and rotation placed in sydetro.Type.System_Drawing are consumed and cleared by this call.
        /// </summary>
        private void CoreFILLImage(TextureBrush Targetbr, Rect rr, FILLImageType Type, GraphicsPath Realgp = null)
        {
            // rect is the drawing target; only the Uniform case below replaces it.
            var rect = rr.ToRectangleF();
            // The brush's WrapMode is reused as a stretch setting. TileFlipX maps to Uniform,
            // which is the only mode that changes anything here.
            var wrapmode = TransGDIStretch(Targetbr.WrapMode);
            switch (wrapmode)
            {
                case Stretch.None:
                    break;
                case Stretch.Fill:
                    break;
                case Stretch.Uniform:
                    // RatioSizeD computes a new rectangle from rr, the image's pixel size and
                    // middle-centre alignment. It replaces both rr and rect, so the draw, and the
                    // clip built below when Realgp is null, use it.
                    rr = iasm.Picture.RatioSizeD(rr, new Size(Targetbr.Image.Width, Targetbr.Image.Height), false, System.Drawing.ContentAlignment.MiddleCenter);
                    rect = rr.ToRectangleF();
                    break;
                case Stretch.UniformToFill:
                    break;
                default:
                    break;
            }










            // A caller-supplied path is used as is and stays the caller's. Otherwise a rectangle
            // or ellipse is built from rect, and any other FILLImageType leaves the clip path
            // empty.
            GraphicsPath gp;
            if (Realgp != null)
            {
                gp = Realgp;
            }
            else
            {
                gp = new GraphicsPath();
                if (Type == FILLImageType.Rect) gp.AddRectangle(rect);
                else if (Type == FILLImageType.Ellipse) gp.AddEllipse(rect);
            }

            // The clip confines the image to the shape. ResetClip after drawing removes it, which
            // also clears any clip that was set before this call.
            g.SetClip(gp);


            // A pending metafile is drawn in place of the brush's own image.
            if (sydetro.Type.System_Drawing.TempMetafile != null)
            {
                bool bol = false;
                PointF[] points = null;
                if (sydetro.Type.System_Drawing.TempAngleInfo != null)
                {
                    if (sydetro.Type.System_Drawing.TempAngleInfo.Used == true)
                    {
                        bol = true;
                        // The result is used as DrawImage's destination points, which GDI+ reads
                        // as the upper-left, upper-right and lower-left corners of a
                        // parallelogram.
                        points = SetRotateEx(g, sydetro.Type.System_Drawing.TempAngleInfo, rect);
                    }
                }

                if (!bol)
                    g.DrawImage(sydetro.Type.System_Drawing.TempMetafile, new RectangleF(rect.X, rect.Y, rect.Width, rect.Height));
                else
                {
                    g.DrawImage(sydetro.Type.System_Drawing.TempMetafile, points);
                }
                // ClearRotate runs only when SetRotateEx ran. TempAngleInfo is cleared even when
                // Used is false, and the metafile is cleared too, so a pending pair affects one
                // fill only.
                if (sydetro.Type.System_Drawing.TempAngleInfo != null)
                {
                    if (sydetro.Type.System_Drawing.TempAngleInfo.Used == true) ClearRotate();
                    sydetro.Type.System_Drawing.TempAngleInfo = null;
                }
                sydetro.Type.System_Drawing.TempMetafile = null;
            }
            else
            {
                // Without a metafile the brush image is stretched into rect; WrapMode tiling is
                // not applied.
                g.DrawImage(Targetbr.Image, rect);
            }

            g.ResetClip();

            Targetbr.Dispose();
        }

        /// <summary>
        /// A null brush yields an empty DrawingBrush. The HatchStyle number is cast straight to
        /// BD_HatchType, so both enums must share numeric values.
        /// </summary>
        private DrawingBrush TransHatchBrush(HatchBrush Targetbr)
        {
            if (Targetbr == null) return new DrawingBrush();
            return GetHatchBrush((BD_HatchType)Targetbr.HatchStyle.ToInteger(), Targetbr.ForegroundColor.ToMediaColor(), Targetbr.BackgroundColor.ToMediaColor());
        }

        /// <summary>
        /// Only the interpolation colors are carried over; the GDI+ rectangle, angle and transform
        /// are not. The WPF gradient always runs left to right across the target's relative box,
        /// from (0, 0.5) to (1, 0.5). A null input yields an empty gradient.
        /// </summary>
        private LinearGradientBrush TransMediaLinearGradientBrush(System.Drawing.Drawing2D.LinearGradientBrush Targetbr)
        {
            if (Targetbr == null) return new LinearGradientBrush();
            GradientStopCollection mGradientStopCollection = new GradientStopCollection();
            // Colors and Positions are read at the same index. GDI+ blend positions run 0 to 1,
            // the same range WPF offsets use, so colors at 0 and 1 become stops at offsets 0 and
            // 1.
            for (int i = 0; i < Targetbr.InterpolationColors.Colors.Length; i++)
            {
                GradientStop WPFGradientStop = new System.Windows.Media.GradientStop();
                WPFGradientStop.Color = Targetbr.InterpolationColors.Colors[i].ToMediaColor();
                WPFGradientStop.Offset = Targetbr.InterpolationColors.Positions[i];
                mGradientStopCollection.Add(WPFGradientStop);
            }
            var focusedBrush = new LinearGradientBrush(mGradientStopCollection);
            focusedBrush.StartPoint = new System.Windows.Point(0, 0.5);
            focusedBrush.EndPoint = new System.Windows.Point(1, 0.5);
            return focusedBrush;
        }


        /// <summary>
        /// Returns a new GDI+ gradient fitted to Area, or null when either side truncates to 0 (a
        /// width of 0.9 counts as 0). Black to black at 360 degrees gives a horizontal gradient.
        /// </summary>
        private System.Drawing.Drawing2D.LinearGradientBrush TransDrawing2DLinearGradientBrush(System.Drawing.Drawing2D.LinearGradientBrush Targetbr, RectangleF Area)
        {

            if ((int)Area.Width == 0 || (int)Area.Height == 0) return null;
            var LD = new System.Drawing.Drawing2D.LinearGradientBrush(new RectangleF((float)Area.X, (float)Area.Y, (float)Area.Width, (float)Area.Height), System.Drawing.Color.Black, System.Drawing.Color.Black, 360f);
            if (Targetbr != null)
            {
                // Copying the blend replaces the two black end colors. With a null Targetbr the
                // result stays solid black.
                LD.InterpolationColors = Targetbr.InterpolationColors;
            }

            return LD;
        }


        /// <summary>
        /// Bold and Italic are the only GDI+ style bits mapped into the Typeface; otherwise weight
        /// is Normal, and stretch is always Normal. The family is matched by name.
        /// </summary>
        public GlyphRunExtendInfo TransGDiFont(string s, Font font)
        {
            var weiget = System.Windows.FontWeights.Normal;
            var style = System.Windows.FontStyles.Normal;
            if (font.Bold) weiget = System.Windows.FontWeights.Bold;
            if (font.Italic) style = System.Windows.FontStyles.Italic;
            var dfont = new System.Windows.Media.Typeface(new System.Windows.Media.FontFamily(font.FontFamily.Name), style, weiget, System.Windows.FontStretches.Normal);
            // Multiplying by 4/3 turns a point size into WPF's 1/96-inch units when the font is
            // measured in points, so 12 becomes 16.
            var info = new GlyphRunExtendInfo(s, dfont, font.Size * 4/3D, 100);
            // Strikeout and underline travel as flags on the glyph info because a WPF Typeface has
            // no decoration setting.
            info.iStrikeout = font.Strikeout;
            info.isUnderLine = font.Underline;
            return info;
        }

        /// <summary>
        /// Picks a conversion by exact runtime type, so derived types and any other GDI+ brush fall
        /// through and return null, as does a null input.
        /// </summary>
        private System.Windows.Media.Brush TransWPFBrush(System.Drawing.Brush brush)
        {
            System.Windows.Media.Brush DrawBrush = null;
            if (brush == null) return DrawBrush;
            var nowBrushtype = brush.GetType();
            if (nowBrushtype == typeof(System.Drawing.SolidBrush))
            {
                DrawBrush = brush.ToMediaBrush();
            }
            else if (nowBrushtype == typeof(System.Drawing.Drawing2D.HatchBrush))
            {
                DrawBrush = TransHatchBrush((System.Drawing.Drawing2D.HatchBrush)brush);
            }
            else if (nowBrushtype == typeof(System.Drawing.Drawing2D.LinearGradientBrush))
            {
                DrawBrush = TransMediaLinearGradientBrush((System.Drawing.Drawing2D.LinearGradientBrush)brush);
            }
            else if (nowBrushtype == typeof(System.Drawing.TextureBrush))
            {
                var nb = (System.Drawing.TextureBrush)brush;
                // Texture brushes become ImageBrushes, with Stretch read from WrapMode through
                // TransGDIStretch.
                var ib = new System.Windows.Media.ImageBrush(nb.Image.ToBitmapSource());
                ib.Stretch = TransGDIStretch(nb.WrapMode);
                if (sydetro.Type.System_Drawing.TempAngleInfo != null)
                {
                    var matrix = System.Windows.Media.Matrix.Identity;
                    // Rotation and then scale are applied about (0.5, 0.5) in relative
                    // coordinates, so the image turns and scales around its centre.
                    matrix.RotateAt(sydetro.Type.System_Drawing.TempAngleInfo.Angle, 0.5, 0.5);
                    matrix.ScaleAt(sydetro.Type.System_Drawing.TempAngleInfo.ScaleX, sydetro.Type.System_Drawing.TempAngleInfo.ScaleY, 0.5, 0.5);
                    ib.RelativeTransform = new System.Windows.Media.MatrixTransform(matrix);
                    // A pending TempAngleInfo is consumed here whether or not its Used flag is
                    // set, so a later CoreFILLImage will not see it.
                    sydetro.Type.System_Drawing.TempAngleInfo = null;
                }
                DrawBrush = ib;
                // The source TextureBrush is disposed once converted, so the caller must not use
                // it again.
                nb.Dispose();
            }
            return DrawBrush;
        }

        /// <summary>
        /// Maps each WrapMode to the Stretch used by CoreFILLImage and TransWPFBrush. TileFlipXY
        /// and any unmatched value keep the Fill default.
        /// </summary>
        private Stretch TransGDIStretch(WrapMode Type)
        {
            System.Windows.Media.Stretch stretch = System.Windows.Media.Stretch.Fill;

            switch (Type)
            {
                // Tile means stretch to fill the target, not repeat.
                case WrapMode.Tile:
                    {
                        stretch = System.Windows.Media.Stretch.Fill;
                    }
                    break;
                case WrapMode.TileFlipX:
                    {
                        stretch = System.Windows.Media.Stretch.Uniform;
                    }
                    break;
                case WrapMode.TileFlipY:
                    {
                        stretch = System.Windows.Media.Stretch.UniformToFill;
                    }
                    break;
                case WrapMode.TileFlipXY:
                    {

                    }
                    break;
                case WrapMode.Clamp:
                    {
                        stretch = System.Windows.Media.Stretch.None;
                    }
                    break;
                default:
                    break;
            }

            return stretch;

        }

        /// <summary>
        /// Returns brush unchanged unless it is a GDI+ linear gradient with interpolation colors.
        /// In that case the input is disposed and a new gradient sized to rect is returned. A rect
        /// with a side under 1 is skipped above, so the brush comes back unchanged, not null.
        /// </summary>
        private Brush TransGDIBrush(Brush brush, ref RectangleF rect)
        {
            Brush outbrush = brush;

            if (brush == null) return outbrush;
            // Either side truncating to 0 skips conversion, as a gradient cannot be sized to it.
            if ((int)rect.Width == 0 || (int)rect.Height == 0) return outbrush;

            //轉換本身
            var nowBrushtype = brush.GetType();
            // Exact type match: only a LinearGradientBrush itself is converted, and only when it
            // has interpolation colors with at least one entry.
            if (nowBrushtype == typeof(System.Drawing.Drawing2D.LinearGradientBrush))
            {
                var nb = (System.Drawing.Drawing2D.LinearGradientBrush)brush;
                if (nb.InterpolationColors != null && nb.InterpolationColors.Colors.Length > 0)
                {
                    // Because rect's sides already truncate to at least 1, this call's null return
                    // cannot occur here.
                    outbrush = TransDrawing2DLinearGradientBrush(nb, rect);
                    nb.Dispose();
                }
                else
                {
                    outbrush = brush;
                }
            }
            else
            {
                outbrush = brush;
            }

            return outbrush;
        }

        /// <summary>
        /// Disposes only exact LinearGradientBrush instances, the kind TransGDIBrush may create;
        /// other brushes are left to their owner. brush must not be null, since GetType is called
        /// on it.
        /// </summary>
        private void BrushDispose(Brush brush)
        {
            var nowBrushtype = brush.GetType();
            if (nowBrushtype == typeof(System.Drawing.Drawing2D.LinearGradientBrush))
            {
                var nb = (System.Drawing.Drawing2D.LinearGradientBrush)brush;
                nb.Dispose();
            }
        }

        /// <summary>
        /// Returns the Metafile cached under key, building and caching it from image on first use.
        /// On a hit, image is ignored, so new bytes under a cached key are never loaded. ALLEMF is
        /// reached from this static method, so one cache serves every instance. The returned object
        /// is the shared cache entry, and callers must not dispose it.
        /// </summary>
        public static Metafile staticMetaInfo(string key, byte[] image)
        {
            // The lookup and the insert both use the key after ToTrimUpper, so they always agree.
            key = key.ToTrimUpper();
            Metafile EMF = null;
            if (ALLEMF.ContainsKey(key))
            {
                // An entry that is not a Metafile yields null through the as cast.
                EMF = ALLEMF[key] as Metafile;
            }
            else
            {
                // Only a miss reads image, and a MemoryStream cannot wrap a null array, so image
                // may be null only when key is already cached.
                MemoryStream ms = new MemoryStream(image);
                EMF = new Metafile(ms);
                ALLEMF.Add(key, EMF);
                ms.Dispose(); ms = null;
            }
            return EMF;
        }

        /// <summary>
        /// Same lookup and build steps as staticMetaInfo. Both use ALLEMF, so an entry added
        /// through either is found by the other.
        /// </summary>
        public Metafile MetaInfo(string key, byte[] image)
        {
            key = key.ToTrimUpper();
            Metafile EMF = null;
            if (ALLEMF.ContainsKey(key))
            {
                EMF = ALLEMF[key] as Metafile;
            }
            else
            {
                MemoryStream ms = new MemoryStream(image);
                EMF = new Metafile(ms);
                ALLEMF.Add(key, EMF);
                ms.Dispose(); ms = null;
            }
            return EMF;
        }

        public void DrawImageEMF(string key, byte[] image, Rect rect, bool grayDrawing = false)
        {
            // Reuses or loads the cached metafile for key, then hands it to the overload that
            // takes a Metafile, passing grayDrawing through.
            var EMF = MetaInfo(key, image);
            DrawImageEMF(EMF, rect, grayDrawing);
        }
    }








}
