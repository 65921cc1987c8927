/*
 * Draws a circle or ellipse item on a WPF drawing panel from a DrawCircle record and its project
 * data. Load stores the record and project, fetches the item's address list and calls RefreshItem.
 * RefreshItem copies key, group, angle, shadow and blink settings onto the element and installs
 * callbacks that request a redraw. OnRender forwards to OnRenderDrawing, which paints the
 * background, then the ellipse with fill and outline, then text, and keeps the ellipse in
 * EllipseGeo for hit testing. OnRenderDrawingPreview paints the same layers for a record passed in
 * directly, without RefreshItem and with the shadow put on a parent canvas.
 */
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System;
using System.Windows;
using System.Windows.Media;
using static LibrarySolution.DrawClass;
using static LibrarySolution.ProjectDataFuncEx;


namespace ClientSolution
{
    public class DrawCircleEx : ShapeEx
    {
        /// <summary>
        /// The record being drawn. Load and the preview method also store it in ObjectData, so both
        /// fields refer to the same object.
        /// </summary>
        public LibrarySolution.DrawCircle DrawData;
        /// <summary>
        /// Holds the ellipse from the last normal render in element-local coordinates.
        /// isMouseOverCheck and MaskCreate read it, so hit testing follows the most recent
        /// OnRenderDrawing call made without isOnlyDrawing.
        /// </summary>
        public EllipseGeometry EllipseGeo = new EllipseGeometry();
        private ProjectData PData;
        public void Load(DrawCircle _DrawData,ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;

            
            PData = _PData;
            // PData is assigned on the line above because the address lookup takes both the
            // project and the record.
            base.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            // Runs last so RefreshItem sees a non-null DrawData; with a null record it would skip
            // straight to base.RefreshItem.
            RefreshItem();
            
        }
        #region < Draw >
        
    public override void RefreshItem()
        {
            // With no record loaded, only the base refresh runs.
            if (DrawData != null)
            {
                //아이템에 기본 요소들을 추가해준다.
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                //그림자요소를 가장 마지막에 표시한다.
                Effect = DrawData.GraphicLayer.FigureEffects.SETShadowEffect(0);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

                // Assigned an empty action, so simulation refreshes cause no redraw of this item.
                SimulationRefreshAction = (e) =>
                {
                };
                // Redraws on a text refresh only when the Char list exists, has an entry and its
                // first entry has UseChar set; a null or empty list does nothing.
                RefreshTextAction = (e) =>
                {
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0)
                        {
                            if (DrawData.GraphicLayer.Char[0].UseChar)
                                this.InvalidateVisual();
                        }
                    }
                };

                InvalidateVisual();

            }
            // Called whether or not DrawData is set.
            base.RefreshItem();
        }

        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr,ShapeExRenderSize);
        }
        public override void OnRenderDrawing(DrawingContext gr,Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect rect = new Rect();
            // A normal render draws in the element's own space from 0,0 at the render size; with
            // isOnlyDrawing the given rectangle is used as is, offset included.
            if(!isOnlyDrawing)
                rect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rect = ShapeExRenderSize;
            // Each of the five layer lists is read at index 0, so the record needs at least one
            // entry in each for rendering to proceed.
            FillSetting BACKSET = DrawData.GraphicLayer.Background[0];
            CharSetting Char = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            //배경요소
            if (BACKSET != null)
                SETBACK(BACKSET, gr, PData, rect, BlinkCnt);

            #region < Figure Setting >
            var FigureFill = DrawData.GraphicLayer.FigureFill[0];
            var LineStyle = DrawData.GraphicLayer.FigureLine[0];
            ProjectPathData FilePath = ProjectDataFuncEx.GetProjectPath(PData);
            var shactR = rect;
            if (!isOnlyDrawing)
                shactR = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                shactR = ShapeExRenderSize;
            Pen pen = null;
            if (LineStyle != null)
            {
                bool IsLineOn = true;
                // In Simulation, MultiPreview and Edit modes the outline follows the blink state.
                // When BlinkCheck fails for the current BlinkCnt, the pen stays null and no
                // outline is drawn for this frame. Other modes draw it whenever LineUse is set.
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
                // For a 200 by 100 render size the center is (100, 50) and the radii are 100 and
                // 50, so the ellipse fills the bounds. This path writes into the shared EllipseGeo
                // that hit testing uses later.
                EllipseGeo.Center = new System.Windows.Point(shactR.Width / 2.0f, shactR.Height / 2.0f);
                EllipseGeo.RadiusX = shactR.Width / 2.0f;
                EllipseGeo.RadiusY = shactR.Height / 2.0f;
                SETBACKFILL(EllipseGeo, gr, PData, FigureFill, pen, rect, BlinkCnt);
            }
            else
            {
                // A separate geometry leaves EllipseGeo untouched. Its center adds the rectangle's
                // offset, so a rect at (10, 20) sized 200 by 100 gives a center of (110, 70).
                EllipseGeometry ellipseGeo = new EllipseGeometry();
                ellipseGeo.Center  = new System.Windows.Point(shactR.X + shactR.Width / 2.0f, shactR.Y + shactR.Height / 2.0f);
                ellipseGeo.RadiusX = shactR.Width / 2.0f;
                ellipseGeo.RadiusY = shactR.Height / 2.0f;
                SETBACKFILL(ellipseGeo, gr, PData, FigureFill, pen, rect, BlinkCnt);
            }
            // Text is drawn after the figure, so it appears on top of the fill and outline.
            DrawingText(Char, gr, PData, rect, PROJECTDEFINE.BitmapFontInfo, null);
            // Passes true only when the background fill mode is None.
            if (BACKSET.FillMode == FillMode.None)
                IsFillIsNotSelected(true);
            else
                IsFillIsNotSelected(false);
            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }
        public void OnRenderDrawingPreview(System.Windows.Controls.Canvas Parent, DrawCircle _DrawData, ProjectData _PData, DrawingContext gr,Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;
            
            PData = _PData;
            Angle = DrawData.GraphicLayer.Angle;
            // The shadow goes on the parent canvas rather than this element, and no key, blink
            // state or refresh callbacks are set up here.
            Parent.Effect = DrawData.GraphicLayer.FigureEffects.SETShadowEffect(0);
            Rect rect = new Rect();
            if (!isOnlyDrawing)
                rect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rect = ShapeExRenderSize;
            FillSetting BACKSET = DrawData.GraphicLayer.Background[0];
            CharSetting Char = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            //배경요소
            if (BACKSET != null)
                SETBACK(BACKSET, gr, PData, rect, BlinkCnt);

            #region < Figure Setting >
            var FigureFill = DrawData.GraphicLayer.FigureFill[0];
            var LineStyle = DrawData.GraphicLayer.FigureLine[0];
            ProjectPathData FilePath = ProjectDataFuncEx.GetProjectPath(PData);
            var shactR = rect;
            if (!isOnlyDrawing)
                shactR = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                shactR = ShapeExRenderSize;
            Pen pen = null;
            // Unlike OnRenderDrawing, there is no blink check: the outline is drawn whenever
            // LineUse is set.
            if (LineStyle != null)
            {
                if (LineStyle.LineUse)
                    pen = SETLineStyle(sydetro.ExtensionDrawing.ToSolidColorBrush(LineStyle.LineColor, 0), LineStyle.LineThickness, LineStyle.LineDash);
            }
            #endregion
            if (!isOnlyDrawing)
            {
                EllipseGeo.Center = new System.Windows.Point(shactR.Width / 2.0f, shactR.Height / 2.0f);
                EllipseGeo.RadiusX = shactR.Width / 2.0f;
                EllipseGeo.RadiusY = shactR.Height / 2.0f;
                SETBACKFILL(EllipseGeo, gr, PData, FigureFill, pen, rect, BlinkCnt);
            }
            else
            {
                EllipseGeometry ellipseGeo = new EllipseGeometry();
                ellipseGeo.Center = new System.Windows.Point(shactR.X + shactR.Width / 2.0f, shactR.Y + shactR.Height / 2.0f);
                ellipseGeo.RadiusX = shactR.Width / 2.0f;
                ellipseGeo.RadiusY = shactR.Height / 2.0f;
                SETBACKFILL(ellipseGeo, gr, PData, FigureFill, pen, rect, BlinkCnt);
            }
            DrawingText(Char, gr, PData, rect, PROJECTDEFINE.BitmapFontInfo, null);
            if (BACKSET.FillMode == FillMode.None)
                IsFillIsNotSelected(true);
            else
                IsFillIsNotSelected(false);
            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }

        #endregion
        #region < Function >
        public override bool isMouseOverCheck(Point pt)
        {
            // A point hits the item when it lies inside the filled ellipse (only if the fill mode
            // is not None) or on its outline stroked at LineThickness with a plain pen. Otherwise
            // the base check decides. The ellipse tested is the one stored by the last normal
            // render.
            if (DrawData.GraphicLayer.FigureFill.Count > 0)
            {
                var FigureFill = DrawData.GraphicLayer.FigureFill[0];
                if (FigureFill.FillMode != FillMode.None)
                {
                    if (EllipseGeo.FillContains(pt))
                        return true;
                }
            }
            if (DrawData.GraphicLayer.FigureLine.Count > 0)
            {
                var LineStyle = DrawData.GraphicLayer.FigureLine[0];
                if (LineStyle.LineUse)
                {
                    if (EllipseGeo.StrokeContains(new Pen(sydetro.ExtensionDrawing.ToSolidColorBrush(LineStyle.LineColor, 0), LineStyle.LineThickness), pt))
                        return true;
                }

            }
            return base.isMouseOverCheck(pt);
        }
        //마스크값은 x/2, y/2위치에 내부사이즈는 w-s에 지정된다.
        private CombinedGeometry MaskCreate(Size Start, Size End)
        {
            // Builds a mask around EllipseGeo's center. Exclude keeps the part of the Start-sized
            // ellipse that lies outside the End-sized one, so Start radii of 50 and End radii of
            // 40 leave a band between radius 40 and 50. If End is at least as large as Start,
            // nothing is left.
            CombinedGeometry mask = new CombinedGeometry();
            EllipseGeometry EllipseInnerGeo = new EllipseGeometry();
            EllipseInnerGeo.Center = EllipseGeo.Center;
            EllipseInnerGeo.RadiusX = Start.Width;
            EllipseInnerGeo.RadiusY = Start.Height;
            EllipseGeometry EllipseOutGeo = new EllipseGeometry();
            EllipseOutGeo.Center = EllipseGeo.Center;
            EllipseOutGeo.RadiusX = End.Width;
            EllipseOutGeo.RadiusY = End.Height;
            mask.Geometry1 = EllipseInnerGeo;
            mask.Geometry2 = EllipseOutGeo;
            mask.GeometryCombineMode = GeometryCombineMode.Exclude;
            return mask;
        }
        #endregion
    }
}
