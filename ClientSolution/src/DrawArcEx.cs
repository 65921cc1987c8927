/*
 * Renders an arc figure as a WPF element derived from ShapeEx, taking its angles, line style,
 * background, text and effects from a DrawArc and the project data. Load stores the data and calls
 * RefreshItem, which copies key, group and angle, wires callbacks that edit the angles or repaint,
 * and invalidates the visual; WPF then calls OnRender, which forwards to OnRenderDrawing. That
 * method builds a clockwise arc across the render size and strokes it with no fill. It keeps the
 * on-screen geometry in MouseCheckGeo so isMouseOverCheck can hit-test the stroke.
 * OnRenderDrawingPreview repeats the drawing for a given data object onto a given context and
 * parent canvas.
 */
using System;
using System.Windows;
using System.Windows.Media;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using sydetro;
using sydetro.Type;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Controls;

namespace ClientSolution
{
    public class DrawArcEx : ShapeEx
    {
        public DrawArc   DrawData;
        ProjectData             PData;

        /// <summary>
        /// Arc geometry from the last on-screen draw (isOnlyDrawing false), read by
        /// isMouseOverCheck; it stays empty until the first such render.
        /// </summary>
        GeometryGroup MouseCheckGeo = new GeometryGroup();

        /// <summary>
        /// DrawData must be set before RefreshItem, which skips its setup while DrawData is null;
        /// ObjectData gets the same reference for the base class.
        /// </summary>
        public void Load(DrawArc _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }

        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;

                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                // Callback for angle edits: a NaN argument leaves that angle unchanged, so (NaN,
                // 90) only sets EndAngle to 90. Values are narrowed to float before the repaint.
                EventArcAnglChange = new Action<double, double>((start, end) =>
                {
                    if (!double.IsNaN(start)) DrawData.StartAngle = (float)start;
                    if (!double.IsNaN(end)) DrawData.EndAngle = (float)end;

                    this.InvalidateVisual();
                });

                this.Effect = DrawData.GraphicLayer.FigureEffects.SETShadowEffect();
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

                // Repaints on a text refresh only when the first Char entry exists and has UseChar
                // set. The lambdas read the DrawData field when they run, so they follow a later
                // Load.
                RefreshTextAction = new Action<ShapeEx>((e) =>
                {
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0)
                        {
                            if (DrawData.GraphicLayer.Char[0].UseChar)
                                this.InvalidateVisual();
                        }
                    }
                });

                SimulationRefreshAction = new Action<ShapeEx>((e) =>
                {

                });

                this.InvalidateVisual();
            }

            // The base refresh runs even when DrawData is null.
            base.RefreshItem();
        }

        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }


        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect DrawSize = new Rect();
            // On-screen drawing uses local coordinates from (0,0); with isOnlyDrawing the caller's
            // rectangle, offset included, is the target.
            if (isOnlyDrawing == false) DrawSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else DrawSize = ShapeExRenderSize;

            var Back = DrawData.GraphicLayer.Background[0];
            var ChartData = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];

            if (Back != null) SETBACK(Back, gr, PData, DrawSize,BlinkCnt);

            var Line = DrawData.GraphicLayer.FigureLine[0];

            var PPD = ProjectDataFuncEx.GetProjectPath(PData);

            Pen p = null;
            if (Line != null)
            {
                if (Line.LineUse == true)
                {
                    // The pen is built only when the line is enabled and the blink state shows it;
                    // otherwise p stays null and, with no brush either, DrawGeometry paints
                    // nothing for the arc. Freezing makes the pen read-only so WPF can skip change
                    // tracking.
                    if (BlinkFunc.BlinkCheck(BlinkCnt, Line))
                    {
                        p = DrawClass.SETLineStyle(Line.LineColor.ToSolidColorBrush(), Line.LineThickness, Line.LineDash, false);
                        if (p.CanFreeze) p.Freeze();
                    }
                }
            }


            if (isOnlyDrawing == false)
            {
                // The hit-test geometry is sized from the element's own ShapeExRenderSize member
                // rather than the parameter.
                MouseCheckGeo = ixsaFen.Geometry.DrawArcShape(new Rect(0, 0, this.ShapeExRenderSize.Width, this.ShapeExRenderSize.Height),
                                                                DrawData.StartAngle, DrawData.EndAngle, EllipseDirection.CW);

                gr.DrawGeometry(null, p, MouseCheckGeo);
            }
            else
            {
                gr.DrawGeometry(null, p, ixsaFen.Geometry.DrawArcShape(ShapeExRenderSize, DrawData.StartAngle, DrawData.EndAngle, EllipseDirection.CW));
            }

            // Text is drawn after the arc so it appears over it.
            DrawingText(ChartData, gr, PData, DrawSize, PROJECTDEFINE.BitmapFontInfo);

            if (Back.FillMode == FillMode.NoFill) IsFillIsNotSelected(true);
            else IsFillIsNotSelected(false);

            // Called last so anything the base draws lands above the arc and text.
            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }

        /// <summary>
        /// Assigns the passed data and project to the fields, so a call also rebinds this instance;
        /// the shadow effect is set on Parent rather than on this element.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, DrawArc _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            Angle = DrawData.GraphicLayer.Angle;
            Parent.Effect = DrawData.GraphicLayer.FigureEffects.SETShadowEffect();

            Rect DrawSize = new Rect();
            if (isOnlyDrawing == false) DrawSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else DrawSize = ShapeExRenderSize;

            var Back = DrawData.GraphicLayer.Background[0];
            var ChartData = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];

            if (Back != null) SETBACK(Back, gr, PData, DrawSize,BlinkCnt);

            var Line = DrawData.GraphicLayer.FigureLine[0];

            var PPD = ProjectDataFuncEx.GetProjectPath(PData);

            Pen p = null;
            if (Line != null)
            {
                if (Line.LineUse == true)
                {
                    if (BlinkFunc.BlinkCheck(BlinkCnt, Line))
                    {
                        p = DrawClass.SETLineStyle(Line.LineColor.ToSolidColorBrush(), Line.LineThickness, Line.LineDash, false);
                        if (p.CanFreeze) p.Freeze();
                    }
                }
            }


            if (isOnlyDrawing == false)
            {
                MouseCheckGeo = ixsaFen.Geometry.DrawArcShape(new Rect(0, 0, this.ShapeExRenderSize.Width, this.ShapeExRenderSize.Height),
                                DrawData.StartAngle, DrawData.EndAngle, EllipseDirection.CW);

                gr.DrawGeometry(null, p, MouseCheckGeo);
            }
            else
            {
                gr.DrawGeometry(null, p, ixsaFen.Geometry.DrawArcShape(ShapeExRenderSize, DrawData.StartAngle, DrawData.EndAngle, EllipseDirection.CW));
            }

            DrawingText(ChartData, gr, PData, DrawSize, PROJECTDEFINE.BitmapFontInfo);

            if (Back.FillMode == FillMode.NoFill) IsFillIsNotSelected(true);
            else IsFillIsNotSelected(false);

            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }

        /// <summary>
        /// Tests only the arc stroke, widened by the first FigureLine's thickness, since the arc is
        /// drawn without a fill; when that misses or no line exists, the base check decides.
        /// </summary>
        public override bool isMouseOverCheck(Point pt)
        {
            if (DrawData.GraphicLayer.FigureLine.Count > 0)
            {
                var Line = DrawData.GraphicLayer.FigureLine[0];

                if (Line != null)
                {
                    if (MouseCheckGeo.StrokeContains(new Pen(Line.LineColor.ToSolidColorBrush(),
                        Line.LineThickness), pt)) return true;
                }
            }

            return base.isMouseOverCheck(pt);
        }
    }
}
