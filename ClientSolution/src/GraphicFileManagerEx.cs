/*
 * Draws a file-list element as two identical table columns side by side. Each column is 40% of the
 * width, with a 20% gap between them, a header row on top and one row per listed file labelled
 * File plus a number. Load binds the data object and project, builds the address list and calls
 * RefreshItem, which copies key, group, angle, shadow and blink settings from the graphic layer
 * and installs the refresh callbacks. OnRender and OnRenderDrawingPreview paint background fills,
 * header fills, row labels and grid lines in the same order. The preview variant first rebinds the
 * data and puts the shadow on a parent canvas instead of this element.
 */
#pragma warning disable CS1591
namespace ClientSolution
{
    using DevExpress.Xpf.Bars;
    using DevExpress.Xpf.Docking;
    using GraphicDrawingPannelLibrary;

    using sydetro;
    using LibrarySolution;
    using MahApps.Metro.Controls;
    using SharpLua;
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;

    public class GraphicFileManagerEx : GraphicDrawingPannelLibrary.ShapeEx
    {
        /// <summary>
        /// Project this element belongs to, used for the address lookup, the project path and text
        /// drawing; it is set by Load or by OnRenderDrawingPreview.
        /// </summary>
        ProjectData PData = null;

        /// <summary>
        /// Model read on every render; it is also stored in the base ObjectData so base-class code
        /// works on the same object.
        /// </summary>
        public LibrarySolution.GraphicFileManager DrawData = null;

        public void Load(GraphicFileManager _DrawData, ProjectData _PData)
        {
            // Both references point to the same object before the address list is built from it.
            ObjectData = DrawData = _DrawData;

            PData = _PData;
            // Addresses are computed here and in RefreshAddress only; RefreshItem does not
            // recompute them.
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            RefreshItem();
        }

        /// <summary>
        /// 도면의 주소만 새로고침 ( 전체 리프레시는 주소변경이 되지 않음 )
        /// </summary>
        public override void RefreshAddress()
        {
            // The list is recomputed from the current project and data before the base class
            // reacts to it.
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }

        /// <summary>
        /// DrawItem 새로고침.
        /// </summary>
        public override void RefreshItem()
        {
            // With no data bound, only the base refresh runs and no layer properties are copied.
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;

                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                // Shadow effect built from the layer's figure effects and applied to this element.
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

                // Simulation updates need no extra work for this element, so the callback is
                // empty.
                SimulationRefreshAction = (e) =>
                {
                };
                // Text changes trigger a repaint only when the layer has at least one character
                // entry; a null or empty list leaves the visual untouched.
                RefreshTextAction = (e) =>
                {
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0)
                            InvalidateVisual();
                    }
                };

                InvalidateVisual();
            }//if (DrawData != null)
            base.RefreshItem();
        }

        protected override void OnRender(DrawingContext gr)
        {
            // Called with isOnlyDrawing false, so the table is placed at the element's own origin.
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            // Drawing into the element itself moves the rect to (0,0) with the same size; with
            // isOnlyDrawing the caller's rect is used unchanged, offset included.
            Rect renderRect = default(Rect);
            if (!isOnlyDrawing) renderRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else renderRect = ShapeExRenderSize;

            var PData = this.PData;
            var ProjectPath = ProjectDataFuncEx.GetProjectPath(PData);

            // Width 200 gives columns 80 wide and a gap of 40, so the left column spans x 0 to 80
            // and the right one 120 to 200.
            Double width = renderRect.Width / 100.0 * 40.0;
            Double space = renderRect.Width / 100.0 * 20.0;

            var LeronDispRect = new Rect(renderRect.X, renderRect.Y, width, renderRect.Height);//1번칸
            var RightDispRect = new Rect(renderRect.X + width + space, renderRect.Y, width, renderRect.Height);//이동 2번칸

            if (DrawData.GraphicLayer.Background != null && DrawData.GraphicLayer.Background.Count != 0)
            {
                var BackObj = DrawData.GraphicLayer.Background[0];
                // The image is built for the left column's size and reused for the right column,
                // which has the same size.
                var BackImage = DrawClass.DrawBackGround(PData, ProjectPath, BackObj, LeronDispRect);
                // In normal mode the background is always drawn; in other modes it appears only
                // while BlinkCheck passes for the current BlinkCnt.
                if (isSimulation == SimulationModes.Normal)
                {
                    DrawClass.DrawBackground(BackObj.FillMode, gr, BackImage, RightDispRect, BackObj.Mask);
                    DrawClass.DrawBackground(BackObj.FillMode, gr, BackImage, LeronDispRect, BackObj.Mask);

                }
                else
                {
                    var Blinking = BlinkFunc.BlinkCheck(BlinkCnt, BackObj);

                    if (Blinking)
                    {
                        DrawClass.DrawBackground(BackObj.FillMode, gr, BackImage, LeronDispRect, BackObj.Mask);
                        DrawClass.DrawBackground(BackObj.FillMode, gr, BackImage, RightDispRect, BackObj.Mask);
                    }
                }
            }


            IsFillIsNotSelected(false);

            // One extra row for the header: FileListCount 4 and height 100 give 5 rows of 20 each.
            var FileRowCount = DrawData.FileListCount + 1;
            var RowHeight = renderRect.Height / FileRowCount;

            // A zero row height ends drawing here, after the background but before header, labels,
            // grid lines and the base drawing.
            if (RowHeight <= 0) return;

            // Top-row rects of each column, where the header fill goes.
            Rect LeftSetText = new Rect(LeronDispRect.Location, new Size { Height = RowHeight, Width = LeronDispRect.Width });
            Rect RightSetText = new Rect(RightDispRect.Location, new Size { Height = RowHeight, Width = RightDispRect.Width });

            if (DrawData.HeaderFill != null)
            {
                // The header image is sized to the full column but drawn only into the top-row
                // rects.
                var HeaderImage = DrawClass.DrawBackGround(PData, ProjectPath, DrawData.HeaderFill, LeronDispRect);
                if (isSimulation == SimulationModes.Normal)
                {
                    DrawClass.DrawBackground(DrawData.HeaderFill.FillMode, gr, HeaderImage, LeftSetText, DrawData.HeaderFill.Mask);
                    DrawClass.DrawBackground(DrawData.HeaderFill.FillMode, gr, HeaderImage, RightSetText, DrawData.HeaderFill.Mask);
                }
                else
                {
                    var Blinking = BlinkFunc.BlinkCheck(BlinkCnt, DrawData.HeaderFill);

                    if (Blinking)
                    {
                        DrawClass.DrawBackground(DrawData.HeaderFill.FillMode, gr, HeaderImage, LeftSetText, DrawData.HeaderFill.Mask);
                        DrawClass.DrawBackground(DrawData.HeaderFill.FillMode, gr, HeaderImage, RightSetText, DrawData.HeaderFill.Mask);
                    }
                }
            }

            // First label number: 1 for ascending, FileListCount for descending; the row loop then
            // counts up or down from it.
            int fileCount = 0;
            switch (DrawData.FileListOrderby)
            {
                case FileListOrderby.Asc:
                    fileCount = 1;
                    break;
                case FileListOrderby.Desc:
                    fileCount = DrawData.FileListCount;
                    break;
            }

            // Labels follow the text blink state in every mode, while the fills blink only outside
            // normal mode.
            var Blinking2 = BlinkFunc.BlinkCheck(BlinkCnt, DrawData.CharDisplay);


            if (Blinking2)
            {
                for (var i = 0; i < FileRowCount; i++)
                {
                    // Row 0 is the header and gets no text.
                    if (i == 0)//Title
                    {
                    }
                    else//Data
                    {
                        var filename = "";
                        // With FileListCount 4, ascending yields File1 to File4 from top to bottom
                        // and descending yields File4 to File1.
                        switch (DrawData.FileListOrderby)
                        {
                            case FileListOrderby.Asc:
                                filename = fileCount.ToString();
                                fileCount++;
                                break;
                            case FileListOrderby.Desc:
                                filename = fileCount.ToString();
                                fileCount--;
                                break;
                        }
                        // Row i starts RowHeight times i below the top; the right rect is shifted
                        // by one column width plus the gap.
                        var LeftFileRect = new Rect(renderRect.X, renderRect.Y + RowHeight * i, LeronDispRect.Width, RowHeight);//이동 1번칸
                        var RightFileRect = new Rect(renderRect.X + width + space, renderRect.Y + RowHeight * i, RightDispRect.Width, RowHeight);//이동 2번칸
                        // The same label is written into both columns.
                        DrawTextFunc.DrawTextTable(PData, "File" + filename, gr, LeftFileRect, DrawData.CharDisplay, TextInputType.NoneAlign);
                        DrawTextFunc.DrawTextTable(PData, "File" + filename, gr, RightFileRect, DrawData.CharDisplay, TextInputType.NoneAlign);
                    }

                }
            }

            // Freezing makes the pen unmodifiable, which lets WPF render it more cheaply.
            var pen = new Pen(DrawData.LineColor.ToSolidColorBrush(), DrawData.LineThickness);
            if (pen.CanFreeze) pen.Freeze();

            // The set is pushed before any line is drawn and filled while the lines are drawn; the
            // matching Pop comes after the loop.
            GuidelineSet guidelines = new GuidelineSet();

            gr.PushGuidelineSet(guidelines);

            // Top, left and right edges of each column; the bottom edge comes from the last
            // horizontal line in the loop below.
            gr.DrawLine(pen, LeronDispRect.Location, LeronDispRect.TopRight);
            gr.DrawLine(pen, LeronDispRect.Location, LeronDispRect.BottomLeft);
            gr.DrawLine(pen, LeronDispRect.TopRight, LeronDispRect.BottomRight);


            gr.DrawLine(pen, RightDispRect.Location, RightDispRect.TopRight);
            gr.DrawLine(pen, RightDispRect.Location, RightDispRect.BottomLeft);
            gr.DrawLine(pen, RightDispRect.TopRight, RightDispRect.BottomRight);

            // Runs FileRowCount + 1 times to draw every row boundary including the bottom; with 5
            // rows of 20 the lines sit at y 0, 20, 40, 60, 80 and 100.
            for (var i = 0; i < FileRowCount + 1; i++)
            {
                var YPosFRomTop = RowHeight * i;
                var point1 = new Point(LeronDispRect.Left, LeronDispRect.Y + YPosFRomTop);
                var point2 = new Point(LeronDispRect.Right, LeronDispRect.Y + YPosFRomTop);

                gr.DrawLine(pen, point1, point2);

                // Each line end adds an X and a Y guideline offset by half the pen thickness.
                guidelines.GuidelinesX.Add(point1.X + pen.Thickness / 2);
                guidelines.GuidelinesY.Add(point1.Y + pen.Thickness / 2);

                guidelines.GuidelinesX.Add(point2.X + pen.Thickness / 2);
                guidelines.GuidelinesY.Add(point2.Y + pen.Thickness / 2);

                point1 = new Point(RightDispRect.Left, RightDispRect.Y + YPosFRomTop);
                point2 = new Point(RightDispRect.Right, RightDispRect.Y + YPosFRomTop);
                gr.DrawLine(pen, point1, point2);
                guidelines.GuidelinesX.Add(point1.X + pen.Thickness / 2);
                guidelines.GuidelinesY.Add(point1.Y + pen.Thickness / 2);

                guidelines.GuidelinesX.Add(point2.X + pen.Thickness / 2);
                guidelines.GuidelinesY.Add(point2.Y + pen.Thickness / 2);
            }

            if (guidelines.CanFreeze) guidelines.Freeze();

            // Pops the guideline set pushed above so the base drawing is not affected by it.
            gr.Pop();

            // The base drawing receives renderRect, the same rect the table was drawn in.
            base.OnRenderDrawing(gr, renderRect, isOnlyDrawing);
        }

        /// <summary>
        /// Rebinds this instance to the given data and project, then draws the same table as
        /// OnRenderDrawing; PData and DrawData keep these values afterwards.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicFileManager _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {

            ObjectData = DrawData = _DrawData;
            PData = _PData;


            // The shadow goes on the parent canvas, not on this element.
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);


            Rect renderRect = default(Rect);
            if (!isOnlyDrawing) renderRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else renderRect = ShapeExRenderSize;

            var PData_temp = PData;

            var ProjectPath = ProjectDataFuncEx.GetProjectPath(PData_temp);

            Double width = renderRect.Width / 100.0 * 40.0;
            Double space = renderRect.Width / 100.0 * 20.0;

            var LeronDispRect = new Rect(renderRect.X, renderRect.Y, width, renderRect.Height);//1번칸
            var RightDispRect = new Rect(renderRect.X + width + space, renderRect.Y, width, renderRect.Height);//이동 2번칸

            if (DrawData.GraphicLayer.Background != null && DrawData.GraphicLayer.Background.Count != 0)
            {
                var BackObj = DrawData.GraphicLayer.Background[0];
                var BackImage = DrawClass.DrawBackGround(PData_temp, ProjectPath, BackObj, LeronDispRect);
                // Fills still follow the simulation mode and blink state in the preview.
                if (isSimulation == SimulationModes.Normal)
                {
                    DrawClass.DrawBackground(BackObj.FillMode, gr, BackImage, RightDispRect, BackObj.Mask);
                    DrawClass.DrawBackground(BackObj.FillMode, gr, BackImage, LeronDispRect, BackObj.Mask);

                }
                else
                {
                    var Blinking = BlinkFunc.BlinkCheck(BlinkCnt, BackObj);

                    if (Blinking)
                    {
                        DrawClass.DrawBackground(BackObj.FillMode, gr, BackImage, LeronDispRect, BackObj.Mask);
                        DrawClass.DrawBackground(BackObj.FillMode, gr, BackImage, RightDispRect, BackObj.Mask);
                    }
                }
            }

            IsFillIsNotSelected(false);

            var FileRowCount = DrawData.FileListCount + 1;
            var RowHeight = renderRect.Height / FileRowCount;

            // Same early stop as in OnRenderDrawing when the row height is zero.
            if (RowHeight <= 0) return;

            Rect LeftSetText = new Rect(LeronDispRect.Location, new Size { Height = RowHeight, Width = LeronDispRect.Width });
            Rect RightSetText = new Rect(RightDispRect.Location, new Size { Height = RowHeight, Width = RightDispRect.Width });

            if (DrawData.HeaderFill != null)
            {
                var HeaderImage = DrawClass.DrawBackGround(PData_temp, ProjectPath, DrawData.HeaderFill, LeronDispRect);
                if (isSimulation == SimulationModes.Normal)
                {
                    DrawClass.DrawBackground(DrawData.HeaderFill.FillMode, gr, HeaderImage, LeftSetText, DrawData.HeaderFill.Mask);
                    DrawClass.DrawBackground(DrawData.HeaderFill.FillMode, gr, HeaderImage, RightSetText, DrawData.HeaderFill.Mask);
                }
                else
                {
                    var Blinking = BlinkFunc.BlinkCheck(BlinkCnt, DrawData.HeaderFill);

                    if (Blinking)
                    {
                        DrawClass.DrawBackground(DrawData.HeaderFill.FillMode, gr, HeaderImage, LeftSetText, DrawData.HeaderFill.Mask);
                        DrawClass.DrawBackground(DrawData.HeaderFill.FillMode, gr, HeaderImage, RightSetText, DrawData.HeaderFill.Mask);
                    }
                }
            }

            // Same starting label rule: 1 for ascending, FileListCount for descending.
            int fileCount = 0;
            switch (DrawData.FileListOrderby)
            {
                case FileListOrderby.Asc:
                    fileCount = 1;
                    break;
                case FileListOrderby.Desc:
                    fileCount = DrawData.FileListCount;
                    break;
            }

            // Unlike OnRenderDrawing, labels are drawn here without checking the text blink state.
            for (var i = 0; i < FileRowCount; i++)
            {
                if (i == 0)//Title
                {
                }
                else//Data
                {
                    var filename = "";
                    switch (DrawData.FileListOrderby)
                    {
                        case FileListOrderby.Asc:
                            filename = fileCount.ToString();
                            fileCount++;
                            break;
                        case FileListOrderby.Desc:
                            filename = fileCount.ToString();
                            fileCount--;
                            break;
                    }
                    var LeftFileRect = new Rect(renderRect.X, renderRect.Y + RowHeight * i, LeronDispRect.Width, RowHeight);//이동 1번칸
                    var RightFileRect = new Rect(renderRect.X + width + space, renderRect.Y + RowHeight * i, RightDispRect.Width, RowHeight);//이동 2번칸
                    DrawTextFunc.DrawTextTable(PData_temp, "File" + filename, gr, LeftFileRect, DrawData.CharDisplay, TextInputType.NoneAlign);
                    DrawTextFunc.DrawTextTable(PData_temp, "File" + filename, gr, RightFileRect, DrawData.CharDisplay, TextInputType.NoneAlign);
                }
            }

            var pen = new Pen(DrawData.LineColor.ToSolidColorBrush(), DrawData.LineThickness);
            if (pen.CanFreeze) pen.Freeze();

            GuidelineSet guidelines = new GuidelineSet();

            gr.PushGuidelineSet(guidelines);

            gr.DrawLine(pen, LeronDispRect.Location, LeronDispRect.TopRight);
            gr.DrawLine(pen, LeronDispRect.Location, LeronDispRect.BottomLeft);
            gr.DrawLine(pen, LeronDispRect.TopRight, LeronDispRect.BottomRight);

            gr.DrawLine(pen, RightDispRect.Location, RightDispRect.TopRight);
            gr.DrawLine(pen, RightDispRect.Location, RightDispRect.BottomLeft);
            gr.DrawLine(pen, RightDispRect.TopRight, RightDispRect.BottomRight);

            // Row boundaries including the bottom edge, with half-thickness guidelines as above.
            for (var i = 0; i < FileRowCount + 1; i++)
            {
                var YPosFRomTop = RowHeight * i;
                var point1 = new Point(LeronDispRect.Left, LeronDispRect.Y + YPosFRomTop);
                var point2 = new Point(LeronDispRect.Right, LeronDispRect.Y + YPosFRomTop);

                gr.DrawLine(pen, point1, point2);

                guidelines.GuidelinesX.Add(point1.X + pen.Thickness / 2);
                guidelines.GuidelinesY.Add(point1.Y + pen.Thickness / 2);

                guidelines.GuidelinesX.Add(point2.X + pen.Thickness / 2);
                guidelines.GuidelinesY.Add(point2.Y + pen.Thickness / 2);

                point1 = new Point(RightDispRect.Left, RightDispRect.Y + YPosFRomTop);
                point2 = new Point(RightDispRect.Right, RightDispRect.Y + YPosFRomTop);
                gr.DrawLine(pen, point1, point2);
                guidelines.GuidelinesX.Add(point1.X + pen.Thickness / 2);
                guidelines.GuidelinesY.Add(point1.Y + pen.Thickness / 2);

                guidelines.GuidelinesX.Add(point2.X + pen.Thickness / 2);
                guidelines.GuidelinesY.Add(point2.Y + pen.Thickness / 2);
            }

            if (guidelines.CanFreeze) guidelines.Freeze();

            gr.Pop();

            base.OnRenderDrawing(gr, renderRect, isOnlyDrawing);
        }
    }
}
