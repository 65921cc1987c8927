/*
 * Draws a rectangle item from a DrawRectangle record and project data. Load stores both, fetches
 * the item's address list and calls RefreshItem, which copies key, group, angle, shadow and blink
 * settings and installs a text-refresh callback. OnRenderDrawing paints the figure fill over the
 * whole bounds as the background, draws the text, and passes the fill and line settings to
 * FillNoneModeSelected before the base drawing. OnRenderDrawingPreview does the same for a record
 * passed in directly and puts the shadow on a parent canvas.
 */
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using static LibrarySolution.DrawClass;
using static LibrarySolution.ProjectDataFuncEx;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace ClientSolution
{
    /// <summary>
    /// 사각형을 그릴 때, 그릴 요소
    /// </summary>
    public class DrawRectangleEx : ShapeEx
    {
        private ProjectData PData;

        public DrawRectangle DrawData;
        public void Load(DrawRectangle _DrawData,ProjectData _PData)
        {
            // DrawData and ObjectData end up referring to the same record.
            ObjectData = DrawData = _DrawData;
            
            PData = _PData;
            base.AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            // Runs after DrawData is set so that RefreshItem does not skip its setup.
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

                //그림자요소를 가장 마지막에 표시한다.
                Effect = DrawData.GraphicLayer.FigureEffects.SETShadowEffect(0);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;


                InvalidateVisual();
                // Requests a redraw only when the Char list is non-null and non-empty and its
                // first entry has UseChar set.
                RefreshTextAction = (e) =>
                {
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0)
                        {
                            if (DrawData.GraphicLayer.Char[0].UseChar)
                                InvalidateVisual();
                        }
                    }
                };
                // Empty action, so simulation refreshes do not redraw this item.
                SimulationRefreshAction = (e) =>
                {
                };
            }
            base.RefreshItem();
        }
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr,ShapeExRenderSize);
        }
        public override void OnRenderDrawing(DrawingContext gr,Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {

            Rect rect = new Rect();
            // Normal renders use local coordinates from 0,0; with isOnlyDrawing the given
            // rectangle keeps its offset.
            if(!isOnlyDrawing)
                rect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rect = ShapeExRenderSize;
            // The rectangle has no separate figure geometry. FigureFill[0] is drawn as the
            // background over the whole rect and FigureLine[0] becomes the outline, so both lists
            // need at least one entry, as does Char.
            FillSetting BACKSET = DrawData.GraphicLayer.FigureFill[0];
            CharSetting Char = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.FigureLine[0];
            //배경요소
            if (BACKSET != null)
                SETBACK(BACKSET, gr, PData, rect, BlinkCnt);
           
            //글자 요소
            DrawingText(Char, gr, PData, rect, PROJECTDEFINE.BitmapFontInfo, null);

            FillNoneModeSelected(BACKSET,OUTLINE);
            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }
        public void OnRenderDrawingPreview(System.Windows.Controls.Canvas Parent, DrawRectangle _DrawData, ProjectData _PData, DrawingContext gr,Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            Angle = DrawData.GraphicLayer.Angle;
            // The shadow is put on the parent canvas instead of this element, and no refresh
            // callbacks are installed.
            Parent.Effect = DrawData.GraphicLayer.FigureEffects.SETShadowEffect(0);
            Rect rect = new Rect();
            if (!isOnlyDrawing)
                rect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rect = ShapeExRenderSize;
            FillSetting BACKSET = DrawData.GraphicLayer.FigureFill[0];
            CharSetting Char = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.FigureLine[0];
            //배경요소
            if (BACKSET != null)
                SETBACK(BACKSET, gr, PData, rect, BlinkCnt);

            //글자 요소
            DrawingText(Char, gr, PData, rect, PROJECTDEFINE.BitmapFontInfo, null);

            FillNoneModeSelected(BACKSET,OUTLINE);
            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }
        #endregion
        #region < Function>
        public override bool isMouseOverCheck(Point pt)
        {
            // There is no shape-specific hit test; the base check decides.
            return base.isMouseOverCheck(pt);
        }
        #endregion
    }
}
