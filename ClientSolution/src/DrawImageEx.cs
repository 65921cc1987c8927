/*
 * Draws an image-type graphic object on a WPF canvas from its stored layer data. Load keeps the
 * data and project, builds the object's address list, then calls RefreshItem. RefreshItem copies
 * key, group, angle, shadow effect and blink flag onto the control and sets the refresh callbacks.
 * OnRender then draws the background, the first text setting and the outline state, and hands over
 * to ShapeEx. A separate preview path draws the same layers into a given DrawingContext for a
 * tooltip.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System.Windows.Media.Effects;

namespace ClientSolution
{
    public class DrawImageEx : ShapeEx
    {
        public LibrarySolution.DrawImage DrawData;
        private ProjectData PData;

        /// <summary>
        /// Must run before any render, because OnRenderDrawing reads DrawData without a null check.
        /// </summary>
        public void Load(DrawImage _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            // The address list is built from the project held in Frmmain's "project" tag, not from
            // the _PData argument.
            AddressList = ObjectFunc.GetObjectAddressList(Frmmain.GetTag("project") as ProjectData, DrawData);
            RefreshItem();
        }
        /// <summary>
        /// When DrawData is null, no fields are copied and nothing is invalidated, but
        /// base.RefreshItem still runs.
        /// </summary>
        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                // Redraws on a text refresh only when the first Char entry has UseChar set; a null
                // or empty Char list is ignored.
                RefreshTextAction = e =>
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
                // Left empty, so simulation refreshes cause no redraw for this object.
                SimulationRefreshAction = e =>
                {
                };
                InvalidateVisual();
            }
            base.RefreshItem();
        }
        protected override void OnRender(DrawingContext gr) => OnRenderDrawing(gr, ShapeExRenderSize);

        /// <summary>
        /// When isOnlyDrawing is false, the rectangle is moved to the origin and keeps its size:
        /// (30,40,100,50) becomes (0,0,100,50). When it is true, the caller's rectangle is used as
        /// given.
        /// </summary>
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect ShowRect = new Rect();
            if (!isOnlyDrawing)
                ShowRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else ShowRect = ShapeExRenderSize;
            // Assumes Background and OutLine each hold at least one entry; a null or empty Char
            // list draws no text. Only index 0 is drawn.
            FillSetting PartBACK = DrawData.GraphicLayer.Background[0];
            CharSetting TXT = (DrawData.GraphicLayer.Char != null && DrawData.GraphicLayer.Char.Count > 0) ? DrawData.GraphicLayer.Char[0] : null;
            // Kept in the inherited OUTLINE member rather than a local, so later outline handling
            // reads it.
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            if (PartBACK != null) SETBACK(PartBACK, gr, PData, ShowRect, BlinkCnt);
            if (TXT != null) DrawingText(TXT, gr, PData, ShowRect, PROJECTDEFINE.BitmapFontInfo);
            // Runs after the background and text are drawn. The base class then receives the
            // unadjusted ShapeExRenderSize, not ShowRect.
            FillNoneModeSelected(PartBACK, OUTLINE);
            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }
#region 為了預覽tooltip使用
        /// <summary>
        /// Overwrites this instance's DrawData, ObjectData and PData with the preview data. Unlike
        /// OnRenderDrawing, it reads Char[0] without checks, so Char must hold at least one entry.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, DrawImage _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            Angle = DrawData.GraphicLayer.Angle;
            // The shadow goes on the parent canvas, since the preview draws into a context rather
            // than showing this control.
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
            Rect ShowRect = new Rect();
            if (!isOnlyDrawing)
                ShowRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else ShowRect = ShapeExRenderSize;
            FillSetting PartBACK = DrawData.GraphicLayer.Background[0];
            CharSetting TXT = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            if (PartBACK != null) SETBACK(PartBACK, gr, PData, ShowRect, BlinkCnt);
            DrawingText(TXT, gr, PData, ShowRect, PROJECTDEFINE.BitmapFontInfo);
            FillNoneModeSelected(PartBACK, OUTLINE);
            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }
#endregion
    }
}
