/*
 * Draws a rounded rectangle item from a DrawRoundRectangle record and project data, with corner
 * rounding given as a 0 to 100 percentage in EdgeRound. Load stores the record and project,
 * fetches the address list and calls RefreshItem. RefreshItem copies key, group, angle, shadow and
 * blink settings and installs callbacks, including one that clamps and stores a new rounding value
 * and then redraws. OnRenderDrawing paints the background, the rounded figure with fill and
 * outline, then text; the normal path keeps the figure in RoundGeo, which isMouseOverCheck tests.
 * OnRenderDrawingPreview repeats the drawing for a passed-in record without blink checks.
 */
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System;
using System.Linq;
using System.Windows.Media;
using System.Windows;
using static LibrarySolution.DrawClass;
using static LibrarySolution.ProjectDataFuncEx;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace ClientSolution
{
    public class DrawRoundRectangleEx : ShapeEx
    {
        /// <summary>
        /// Refers to the same object as ObjectData after Load or the preview method.
        /// </summary>
        public DrawRoundRectangle DrawData;
        private ProjectData PData;
        public void Load(DrawRoundRectangle _DrawData,ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            
            PData = _PData;
            // The address lookup needs PData, so PData is assigned first.
            base.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
            
        }
        #region < Draw >
        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                //아이템에 기본 요소들을 추가해준다.
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                #region < Sub Property Setting >

                // Values above 100 become 100 and values below 0 become 0 before storing, so
                // EdgeRound stays within 0 to 100; for example, 150 is stored as 100. The shape
                // then redraws with the new radius.
                EventRoundRadiusChange = (e) =>
                {
                    if (e > 100)
                        e = 100;
                    if (e < 0)
                        e = 0;
                    DrawData.EdgeRound = (float)e;
                    InvalidateVisual();
                };
                #endregion

                //그림자요소를 가장 마지막에 표시한다.
                Effect = DrawData.GraphicLayer.FigureEffects.SETShadowEffect(0);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

                // Redraws on a text refresh only when the Char list is non-null and non-empty and
                // its first entry has UseChar set.
                RefreshTextAction = (e) =>
                {
                    if(DrawData.GraphicLayer.Char!=null)
                    {
                        if(DrawData.GraphicLayer.Char.Count>0)
                        {
                            if (DrawData.GraphicLayer.Char[0].UseChar)
                                this.InvalidateVisual();
                        }
                    }
                };
                // Empty action, so simulation refreshes cause no redraw.
                SimulationRefreshAction = (e) =>
                {
                };
                InvalidateVisual();
            }
              // Runs even when DrawData is null.
              base.RefreshItem();
        }
        public override void OnRenderDrawing(DrawingContext gr,Rect ShapeExRenderSize,bool isOnlyDrawing = false)
        {
            Rect rect= new Rect();
            // Normal renders draw from 0,0 at the render size; with isOnlyDrawing the given
            // rectangle is used with its offset.
            if(!isOnlyDrawing)
                rect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rect = ShapeExRenderSize;

            #region <Basic Setting>
            // Each layer list is read at index 0, so the record needs at least one entry in each.
            FillSetting BACKSET = DrawData.GraphicLayer.Background[0];
            CharSetting Char = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            //배경요소
            if (BACKSET != null)
                SETBACK(BACKSET, gr, PData, rect, BlinkCnt);
            #endregion
            #region < Figure Setting >
            var FigureFill = DrawData.GraphicLayer.FigureFill[0];
            var LineStyle = DrawData.GraphicLayer.FigureLine[0];
            ProjectPathData FilePath = ProjectDataFuncEx.GetProjectPath(PData);
            Pen pen = null;
            if (LineStyle != null)
            {
                bool IsLineOn = true;
                // In Simulation, MultiPreview and Edit modes, a failed BlinkCheck for the current
                // BlinkCnt leaves the pen null and hides the outline for that frame. Other modes
                // draw it whenever LineUse is set.
                if (this.isSimulation == SimulationModes.Simulation || this.isSimulation == SimulationModes.MultiPreview || this.isSimulation == SimulationModes.Edit)
                {
                    if (BlinkFunc.BlinkCheck(BlinkCnt, LineStyle))
                        IsLineOn = true; //깜빡임 신호 들어있으면 On, 들어있지 않으면 Off
                    else
                        IsLineOn = false;
                }
                if (IsLineOn)
                {

                    if (LineStyle.LineUse)
                        pen = SETLineStyle(sydetro.ExtensionDrawing.ToSolidColorBrush(LineStyle.LineColor, 0), LineStyle.LineThickness, LineStyle.LineDash);
                    
                }
            }
            #endregion
            if (!isOnlyDrawing)
            {
                // The size comes from the element's ShapeExRenderSize member, not the parameter of
                // the same name, and the result is stored in RoundGeo for hit testing.
                RoundGeo.Rect       = new Rect(0, 0, this.ShapeExRenderSize.Width, this.ShapeExRenderSize.Height);

                // The corner radius is EdgeRound percent of half the shorter side. For 200 by 80
                // with EdgeRound 50, min is 40 and the radius is 20. At 100 the short sides become
                // fully round; at 0 the corners are square.
                double min          = Math.Min(RoundGeo.Rect.Width / 2, RoundGeo.Rect.Height / 2);
                double ret          = Math.Abs(min) / 100.0f * DrawData.EdgeRound;

                RoundGeo.RadiusX    = RoundGeo.RadiusY = ret;
                SETBACKFILL(RoundGeo, gr, PData, FigureFill, pen, RoundGeo.Rect, BlinkCnt);
            }
            else
            {
                // A local geometry leaves RoundGeo unchanged and keeps the rectangle's offset.
                RectangleGeometry RoundGeo2 = new RectangleGeometry(ShapeExRenderSize);

                double min = Math.Min(RoundGeo2.Rect.Width / 2, RoundGeo2.Rect.Height / 2);
                double ret = Math.Abs(min) / 100.0f * DrawData.EdgeRound;

                RoundGeo2.RadiusX = RoundGeo2.RadiusY = ret;
                SETBACKFILL(RoundGeo2, gr, PData, FigureFill, pen, RoundGeo2.Rect, BlinkCnt);
            }
            // Text is drawn after the figure so it lies on top.
            DrawingText(Char, gr, PData, rect, PROJECTDEFINE.BitmapFontInfo, null);

            // Passes true only when the background fill mode is None.
            if (BACKSET.FillMode == FillMode.None)
                IsFillIsNotSelected(true);
            else
                IsFillIsNotSelected(false);

            base.OnRenderDrawing(gr, ShapeExRenderSize,isOnlyDrawing);
        }
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }
        #region < Function0>
        public void OnRenderDrawingPreview(System.Windows.Controls.Canvas Parent,DrawRoundRectangle _DrawData, ProjectData _PData, DrawingContext gr,Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            ObjectData=DrawData = _DrawData;
            
            PData = _PData;
            Angle = DrawData.GraphicLayer.Angle;
            // The shadow goes on the parent canvas; no key, blink state or callbacks are set up
            // here.
            Parent.Effect = DrawData.GraphicLayer.FigureEffects.SETShadowEffect(0);
            Rect rect = new Rect();
            if (!isOnlyDrawing)
                rect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rect = ShapeExRenderSize;

            #region <Basic Setting>
            FillSetting BACKSET = DrawData.GraphicLayer.Background[0];
            CharSetting Char = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            //배경요소
            if (BACKSET != null)
                SETBACK(BACKSET, gr, PData, rect, BlinkCnt);
            #endregion
            #region < Figure Setting >
            var FigureFill = DrawData.GraphicLayer.FigureFill[0];
            var LineStyle = DrawData.GraphicLayer.FigureLine[0];
            ProjectPathData FilePath = ProjectDataFuncEx.GetProjectPath(PData);
            Pen pen = null;
            // There is no blink check in the preview: the outline is drawn whenever LineUse is
            // set.
            if (LineStyle != null)
            {
                if (LineStyle.LineUse)
                    pen = SETLineStyle(sydetro.ExtensionDrawing.ToSolidColorBrush(LineStyle.LineColor, 0), LineStyle.LineThickness, LineStyle.LineDash);
            }
            #endregion

            if (!isOnlyDrawing)
            {
                // Overwrites the shared RoundGeo, so a preview render also changes what
                // isMouseOverCheck tests.
                RoundGeo.Rect = new Rect(0, 0, this.ShapeExRenderSize.Width, this.ShapeExRenderSize.Height);

                double min = Math.Min(RoundGeo.Rect.Width / 2, RoundGeo.Rect.Height / 2);
                double ret = Math.Abs(min) / 100.0f * DrawData.EdgeRound;

                RoundGeo.RadiusX = RoundGeo.RadiusY = ret;
                SETBACKFILL(RoundGeo, gr, PData, FigureFill, pen, RoundGeo.Rect, BlinkCnt);
            }
            else
            {
                RectangleGeometry RoundGeo2 = new RectangleGeometry(ShapeExRenderSize);

                double min = Math.Min(RoundGeo2.Rect.Width / 2, RoundGeo2.Rect.Height / 2);
                double ret = Math.Abs(min) / 100.0f * DrawData.EdgeRound;

                RoundGeo2.RadiusX = RoundGeo2.RadiusY = ret;
                SETBACKFILL(RoundGeo2, gr, PData, FigureFill, pen, RoundGeo2.Rect, BlinkCnt);
            }
            DrawingText(Char, gr, PData, rect, PROJECTDEFINE.BitmapFontInfo, null);
            if (BACKSET.FillMode == FillMode.None)
                IsFillIsNotSelected(true);
            else
                IsFillIsNotSelected(false);


            base.OnRenderDrawing(gr, ShapeExRenderSize,isOnlyDrawing);
        }
        #endregion
        #endregion
        #region < Function >

        /// <summary>
        /// Holds the rounded rectangle from the last render that took the non-isOnlyDrawing path,
        /// in element-local coordinates. It has no size until such a render assigns its Rect.
        /// </summary>
        public RectangleGeometry RoundGeo=new RectangleGeometry();

        public override bool isMouseOverCheck(Point pt)
        {
            
            // A point hits when it lies inside RoundGeo with a fill mode other than None, or on
            // its outline stroked at LineThickness. Null entries or empty lists skip that test,
            // and the base check decides otherwise.
            if (DrawData.GraphicLayer.FigureFill.Count > 0)
            {
                var FigureFill = DrawData.GraphicLayer.FigureFill[0];
                if (FigureFill != null)
                {
                    if (FigureFill.FillMode != FillMode.None)
                    {
                        if (RoundGeo.FillContains(pt)) 
                            return true;
                    }
                }
            }
            if (DrawData.GraphicLayer.FigureLine.Count > 0)
            {
                var LineStyle = DrawData.GraphicLayer.FigureLine[0];
                if (LineStyle != null)
                {
                    if (LineStyle.LineUse)
                    {
                        if (RoundGeo.StrokeContains(new Pen(sydetro.ExtensionDrawing.ToSolidColorBrush(LineStyle.LineColor, 0), LineStyle.LineThickness), pt))
                            return true;
                    }
                }
            }
            return base.isMouseOverCheck(pt);
        }
        #endregion
    }
}
