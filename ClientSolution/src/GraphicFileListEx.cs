/*
 * Draws a file-list shape: a header row followed by one numbered "File" row per entry, framed by
 * grid lines, over a layer background and an optional header fill. Load binds the list data and
 * project data, builds the address list, then calls RefreshItem, which copies key, group, angle,
 * blink and shadow settings from the graphic layer. OnRender hands the element's size to
 * OnRenderDrawing, which lays out rows of equal height and draws text and lines into the
 * DrawingContext. OnRenderDrawingPreview binds data itself and draws the same layout for a parent
 * canvas, without the address or refresh steps.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Effects;
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using sydetro;
using LibrarySolution;

namespace ClientSolution
{
    public class GraphicFileListEx : ShapeEx
    {

        /// <summary>
        /// Project data read by the address lookup, by project path resolution and by table text
        /// drawing.
        /// </summary>
        ProjectData PData;

        public GraphicFileList DrawData;

        /// <summary>
        /// Sets ObjectData and DrawData to the same object so the base class and this class read
        /// one data instance; PData is stored before the address lookup because that call reads it,
        /// and RefreshItem then applies the layer settings.
        /// </summary>
        public void Load(GraphicFileList _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }

        /// <summary>
        /// Rebuilds AddressList from the current PData and DrawData before handing over to the base
        /// class.
        /// </summary>
        public override void RefreshAddress()
        {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }

        /// <summary>
        /// With DrawData null, no layer settings are copied, but base.RefreshItem still runs at the
        /// end.
        /// </summary>
        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;

                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                // The shadow effect built from the layer's figure effects goes on this element
                // itself; the preview path puts it on the parent canvas instead.
                this.Effect = (Effect)DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                // This shape has nothing to update in simulation, so the action is left empty.
                SimulationRefreshAction = (ex) =>
                {
                };

               // Redraws only when the layer's Char list holds at least one entry; a null or empty
               // list leaves the visual as it is.
               RefreshTextAction = (ex) =>
                {
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0)
                            this.InvalidateVisual();
                    }
                };


                this.InvalidateVisual();
            }





            // Runs whether or not DrawData was set.
            base.RefreshItem();
        }





        /// <summary>
        /// Calls OnRenderDrawing with isOnlyDrawing left false, so drawing starts at the element's
        /// local origin.
        /// </summary>
        protected override void OnRender(DrawingContext gr)
        {

            OnRenderDrawing(gr, this.ShapeExRenderSize);
        }

        /// <summary>
        /// Draws the background, header fill, numbered rows and grid into gr. With isOnlyDrawing
        /// false, the rectangle keeps its size but moves to (0,0); with true, it is used as given,
        /// offset included.
        /// </summary>
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect RenderSize = new Rect();


            if (!isOnlyDrawing)
                RenderSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                RenderSize = ShapeExRenderSize;



            var data_new = PData;
            ProjectPathData data_path = ProjectDataFuncEx.GetProjectPath(data_new);

            // Only the first background entry is drawn; a null or empty list skips the background.
            if (DrawData.GraphicLayer.Background != null && DrawData.GraphicLayer.Background.Count > 0)
            {
                var BackGround = DrawData.GraphicLayer.Background[0];

                var backgroundimageobject = DrawClass.DrawBackGround(data_new, data_path, BackGround, RenderSize);

                // When isSimulation converts to 0, the background is always drawn; otherwise it
                // appears only on blink ticks for which BlinkCheck accepts BlinkCnt.
                if ((int)isSimulation == 0)
                {
                    DrawClass.DrawBackground(BackGround.FillMode, gr, backgroundimageobject, RenderSize, BackGround.Mask);
                }
                else
                {
                    bool isDisplay_ = BlinkFunc.BlinkCheck(BlinkCnt, BackGround);
                    if (isDisplay_) DrawClass.DrawBackground(BackGround.FillMode, gr, backgroundimageobject, RenderSize, BackGround.Mask);
                }
            }


            this.IsFillIsNotSelected(false);





            // Adds one row for the header. Example: FileListCount 4 and height 200 give 5 rows of
            // 40, with the header at 0–40 and the files at 40–200.
            int FileListCnt = DrawData.FileListCount + 1;
            double yfilelistheight = RenderSize.Height / FileListCnt;


            // A zero height ends drawing here, so no header, text, grid lines or base drawing are
            // produced.
            if (yfilelistheight <= 0)
            {
                return;
            }


            // The header fill covers only the top row.
            Rect _HeaderRec = new Rect(RenderSize.X, RenderSize.Y, RenderSize.Width, yfilelistheight);

            if (DrawData.HeaderFill != null)
            {
                var HeaderFill_ = DrawClass.DrawBackGround(data_new, data_path, DrawData.HeaderFill, _HeaderRec);

                if ((int)isSimulation == 0)
                {
                    DrawClass.DrawBackground(DrawData.HeaderFill.FillMode, gr, HeaderFill_, _HeaderRec, DrawData.HeaderFill.Mask);
                }
                else
                {
                    bool isDisplay_ = BlinkFunc.BlinkCheck(BlinkCnt, DrawData.HeaderFill);
                    if (isDisplay_) DrawClass.DrawBackground(DrawData.HeaderFill.FillMode, gr, HeaderFill_, _HeaderRec, DrawData.HeaderFill.Mask);
                }
            }


            // Sets the first file number: Increase counts up from 1, Decrease counts down from
            // FileListCount. For any other ordering no number is appended, and each label reads
            // just "File".
            int id_ = 0;
            switch (DrawData.FileListOrderby)
            {
                case FileListOrderby.Increase:
                    id_ = 1;
                    break;
                case FileListOrderby.Decrease:
                    id_ = DrawData.FileListCount;
                    break;
            }

            // One blink check on CharDisplay shows or hides every file label together.
            bool isChardisplay = BlinkFunc.BlinkCheck(BlinkCnt, DrawData.CharDisplay);

            if (isChardisplay)
            {
                for (int i = 0; i < FileListCnt; i++)
                {
                    // Row 0 is the header row and gets no text.
                    if (i == 0)
                    {


                    }
                    else
                    {
                        string filenumber_ = "";
                        // Example: with FileListCount 3 and Decrease, rows 1 to 3 are labelled
                        // File3, File2 and File1.
                        switch (DrawData.FileListOrderby)
                        {
                            case FileListOrderby.Increase:

                                filenumber_ = id_.ToString();
                                id_++;
                                break;
                            case FileListOrderby.Decrease:

                                filenumber_ = id_.ToString();

                                id_--;
                                break;
                        }


                        // Row i starts i row-heights below the top; with rows of 40, row 2 spans
                        // Y+80 to Y+120.
                        Rect _rec = new Rect(RenderSize.X, RenderSize.Y + (yfilelistheight * i), RenderSize.Width, yfilelistheight);

                        DrawTextFunc.DrawTextTable(PData, "File" + filenumber_, gr, _rec, DrawData.CharDisplay, TextInputType.Text);
                    }

                }

            }



            Pen _DrawPen = new Pen();
            _DrawPen = new Pen(DrawData.LineColor.ToSolidColorBrush(), DrawData.LineThickness);
            // Freezing the pen makes it unmodifiable, so WPF need not track it for changes while
            // it is reused for every line.
            if (_DrawPen.CanFreeze) _DrawPen.Freeze();

            // The guideline set is pushed before any line is drawn and collects one entry per grid
            // line in the loop below.
            var guideLines = new GuidelineSet();
            gr.PushGuidelineSet(guideLines);


            // Draws the top, left and right edges; the bottom edge comes from the last pass of the
            // loop below.
            gr.DrawLine(_DrawPen, RenderSize.Location, RenderSize.TopRight);
            gr.DrawLine(_DrawPen, RenderSize.Location, RenderSize.BottomLeft);
            gr.DrawLine(_DrawPen, RenderSize.TopRight, RenderSize.BottomRight);







            // Runs FileListCnt + 1 times: i = 0 is the top edge and i = FileListCnt is the bottom
            // edge. Five rows of 40 give lines at 0, 40, 80, 120, 160 and 200.
            for (int i = 0; i < FileListCnt + 1; i++)
            {
                double xpos_ = yfilelistheight * i;
                Point Draw1 = new Point(RenderSize.X, RenderSize.Y + xpos_);
                Point Draw2 = new Point(RenderSize.X + RenderSize.Width, RenderSize.Y + xpos_);
                gr.DrawLine(_DrawPen, Draw1, Draw2);
                // Each guideline is offset by half the pen thickness; a 2-unit pen at y = 40 adds
                // a guideline at 41.
                guideLines.GuidelinesX.Add(Draw1.X + (_DrawPen.Thickness / 2));
                guideLines.GuidelinesY.Add(Draw1.Y + (_DrawPen.Thickness / 2));
                guideLines.GuidelinesX.Add(Draw2.X + (_DrawPen.Thickness / 2));
                guideLines.GuidelinesY.Add(Draw2.Y + (_DrawPen.Thickness / 2));
            }

            if (guideLines.CanFreeze) guideLines.Freeze();
            // Pops the guideline set pushed above, so any drawing by the base class below is not
            // affected by it.
            gr.Pop();


            // The base receives the ShapeExRenderSize passed in, not the local RenderSize computed
            // above.
            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);

        }


        /// <summary>
        /// Binds the data directly, with no address list and no RefreshItem, and sets the shadow
        /// effect on Parent. It then draws the same layout as OnRenderDrawing.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicFileList _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            Parent.Effect = (Effect)DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect RenderSize = new Rect();


            if (!isOnlyDrawing)
                RenderSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                RenderSize = ShapeExRenderSize;


            var data_new = PData;
            ProjectPathData data_path = ProjectDataFuncEx.GetProjectPath(data_new);

            if (DrawData.GraphicLayer.Background != null && DrawData.GraphicLayer.Background.Count > 0)
            {
                var BackGround = DrawData.GraphicLayer.Background[0];

                var backgroundimageobject = DrawClass.DrawBackGround(data_new, data_path, BackGround, RenderSize);

                if ((int)isSimulation == 0)
                {
                    DrawClass.DrawBackground(BackGround.FillMode, gr, backgroundimageobject, RenderSize, BackGround.Mask);
                }
                else
                {
                    bool isDisplay_ = BlinkFunc.BlinkCheck(BlinkCnt, BackGround);
                    if (isDisplay_) DrawClass.DrawBackground(BackGround.FillMode, gr, backgroundimageobject, RenderSize, BackGround.Mask);
                }
            }


            this.IsFillIsNotSelected(false);





            int FileListCnt = DrawData.FileListCount + 1;
            double yfilelistheight = RenderSize.Height / FileListCnt;

            if (yfilelistheight <= 0)
            {
                return;
            }

            Rect _HeaderRec = new Rect(RenderSize.X, RenderSize.Y, RenderSize.Width, yfilelistheight);

            if (DrawData.HeaderFill != null)
            {
                var HeaderFill_ = DrawClass.DrawBackGround(data_new, data_path, DrawData.HeaderFill, _HeaderRec);

                if ((int)isSimulation == 0)
                {
                    DrawClass.DrawBackground(DrawData.HeaderFill.FillMode, gr, HeaderFill_, _HeaderRec, DrawData.HeaderFill.Mask);
                }
                else
                {
                    bool isDisplay_ = BlinkFunc.BlinkCheck(BlinkCnt, DrawData.HeaderFill);
                    if (isDisplay_) DrawClass.DrawBackground(DrawData.HeaderFill.FillMode, gr, HeaderFill_, _HeaderRec, DrawData.HeaderFill.Mask);
                }
            }


            int id_ = 0;
            switch (DrawData.FileListOrderby)
            {
                case FileListOrderby.Increase:
                    id_ = 1;
                    break;
                case FileListOrderby.Decrease:
                    id_ = DrawData.FileListCount;
                    break;
            }

            // Unlike OnRenderDrawing, the labels here are not gated by a CharDisplay blink check,
            // so they are drawn every time.
            for (int i = 0; i < FileListCnt; i++)
            {
                if (i == 0)
                {


                }
                else
                {
                    string filenumber_ = "";
                    switch (DrawData.FileListOrderby)
                    {
                        case FileListOrderby.Increase:

                            filenumber_ = id_.ToString();
                            id_++;
                            break;
                        case FileListOrderby.Decrease:

                            filenumber_ = id_.ToString();

                            id_--;
                            break;
                    }


                    Rect _rec = new Rect(RenderSize.X, RenderSize.Y + (yfilelistheight * i), RenderSize.Width, yfilelistheight);

                    DrawTextFunc.DrawTextTable(PData, "File" + filenumber_, gr, _rec, DrawData.CharDisplay, TextInputType.Text);
                }

            }

          

            Pen _DrawPen = new Pen();
            _DrawPen = new Pen(DrawData.LineColor.ToSolidColorBrush(), DrawData.LineThickness);
            if (_DrawPen.CanFreeze) _DrawPen.Freeze();



            var guideLines = new GuidelineSet();
            gr.PushGuidelineSet(guideLines);



            gr.DrawLine(_DrawPen, RenderSize.Location, RenderSize.TopRight);
            gr.DrawLine(_DrawPen, RenderSize.Location, RenderSize.BottomLeft);
            gr.DrawLine(_DrawPen, RenderSize.TopRight, RenderSize.BottomRight);

            


            for (int i = 0; i < FileListCnt + 1; i++)
            {
                double xpos_ = yfilelistheight * i;

                Point Draw1 = new Point(RenderSize.X, RenderSize.Y + xpos_);
                Point Draw2 = new Point(RenderSize.X + RenderSize.Width, RenderSize.Y + xpos_);
                gr.DrawLine(_DrawPen, Draw1, Draw2);
                guideLines.GuidelinesX.Add(Draw1.X + (_DrawPen.Thickness / 2));
                guideLines.GuidelinesY.Add(Draw1.Y + (_DrawPen.Thickness / 2));
                guideLines.GuidelinesX.Add(Draw2.X + (_DrawPen.Thickness / 2));
                guideLines.GuidelinesY.Add(Draw2.Y + (_DrawPen.Thickness / 2));

            }

            if (guideLines.CanFreeze) guideLines.Freeze();
            gr.Pop();


            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);

        }

    }
}
