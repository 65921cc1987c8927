/*
 * Draws a text-type graphic object on a WPF canvas from its layer data, in the same way as the
 * image object. Load stores the data and project, gets the address list from that same project,
 * and refreshes. RefreshItem copies the layer's key, group, angle, shadow and blink state onto the
 * control and sets the refresh callbacks. Rendering draws the background, then the first Char
 * entry, then the outline state, and passes the adjusted rectangle to ShapeEx.
 */
using System;
using System.Windows;
using System.Windows.Media;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace ClientSolution
{
    public class DrawTextEx : ShapeEx
    {
        public LibrarySolution.DrawText DrawData;
        private ProjectData PData;
        /// <summary>
        /// Uses the _PData it receives for the address lookup, then runs RefreshItem so the control
        /// shows the new data.
        /// </summary>
        public void Load(DrawText _DrawData, ProjectData _PData)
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
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                // Invalidates only when the first Char entry exists and has UseChar set.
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
                // An empty callback: simulation refreshes change nothing on this object.
                SimulationRefreshAction = e =>
                {
                };
                InvalidateVisual();
            }
            // Runs even when DrawData is null.
            base.RefreshItem();
        }
        protected override void OnRender(DrawingContext gr) => OnRenderDrawing(gr, ShapeExRenderSize);
        /// <summary>
        /// With isOnlyDrawing false, the size is kept and the origin reset: (10,20,80,30) gives
        /// (0,0,80,30).
        /// </summary>
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect ShowRect = new Rect();
            if (!isOnlyDrawing)
                ShowRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else ShowRect = ShapeExRenderSize;
            FillSetting PartBACK = DrawData.GraphicLayer.Background[0];
            // Indexed directly, so Background, Char and OutLine must each hold at least one entry,
            // or this throws.
            CharSetting TXT = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            if (PartBACK != null) SETBACK(PartBACK, gr, PData, ShowRect, BlinkCnt);
            DrawingText(TXT, gr, PData, ShowRect, PROJECTDEFINE.BitmapFontInfo);
            FillNoneModeSelected(PartBACK, OUTLINE);
            // Passes ShowRect, so in the normal case the base class also gets the origin-based
            // rectangle.
            base.OnRenderDrawing(gr, ShowRect, isOnlyDrawing);
        }
        #region 為了預覽tooltip使用
        /// <summary>
        /// Replaces this instance's data with the preview data. The shadow is applied to the parent
        /// canvas instead of this control.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, DrawText _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            Angle = DrawData.GraphicLayer.Angle;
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
            // Uses the same order as OnRenderDrawing: background, text, outline mode, then the
            // base drawing.
            base.OnRenderDrawing(gr, ShowRect, isOnlyDrawing);
        }
        #endregion
    }
}
