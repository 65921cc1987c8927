/*
 * A drawable shape for a GraphicPointMove object: Load takes the object and project, fills the
 * address list and copies layer settings onto the shape through RefreshItem, and OnRender then
 * paints the background and text of one entry from the layer's per-state lists. Which entry is
 * painted depends on the simulation mode: Normal uses the shared PROJECTDEFINE.ALLIndex, any other
 * mode uses PointMoveIndex. OnRenderDrawingPreview paints a given object at a given index without
 * Load, and it puts the shadow effect on the given canvas rather than on the shape.
 */
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Serialization;

namespace ClientSolution
{
    public class GraphicPointMoveEx : global::GraphicDrawingPannelLibrary.ShapeEx
    {
        // 변경하지 않고 갖고있으면 됨.
        ProjectData PData;
        /// <summary>
        /// The object being drawn; it is also assigned to ObjectData so the base class sees the
        /// same instance.
        /// </summary>
        public global::LibrarySolution.GraphicPointMove DrawData;

        // 아래 3개 함수(1)Load (2)RefreshItem (3)OnRenderDraing은 별도의 경우가 없으면 수정하지 말고 그대로 쓰면 됨.
        public void Load(global::LibrarySolution.GraphicPointMove _DrawData, global::LibrarySolution.ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            this.AddressList = LibrarySolution.ObjectFunc.GetObjectAddressList(PData, DrawData);
            this.RefreshItem();
        }

        public override void RefreshAddress()
        {
            // Rebuilt from the current DrawData before the base refresh, so address edits made
            // since Load are picked up.
            this.AddressList = LibrarySolution.ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }

        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                this.Key = DrawData.GraphicLayer.ObjectKey;
                this.GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                // 그림자 처리(화면 효과)
                this.Effect = global::LibrarySolution.DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);
                this.ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                // Simulation refresh does nothing for this shape; the text refresh redraws only
                // when the layer has at least one character setting.
                this.SimulationRefreshAction = (e) =>
                {

                };

                this.RefreshTextAction = (e) =>
                {
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0)
                            InvalidateVisual();
                    }
                };
                InvalidateVisual();
            }
            base.RefreshItem();
        }

        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect rc = new Rect();
            // A full render draws at the origin with the shape's size, while isOnlyDrawing uses
            // the given rectangle exactly, position included.
            if (!isOnlyDrawing)
                rc = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rc = ShapeExRenderSize;
            IsFillIsNotSelected(false);

            ProjectPathData pathd = PData.GetProjectPath();

            FillSetting fd = null;
            MaskSetting md = null;
            CharSetting cr = null;
            if (isSimulation == SimulationModes.Normal)
            {

                int Index = PROJECTDEFINE.ALLIndex;

                // ALLIndex -1 leaves fd null, so no background is drawn. An index past the
                // Background list falls back to 0: ALLIndex 5 with three entries draws entry 0.
                // Char and OutLine are read with the same index, so they must be at least as long
                // as Background.
                if (Index != -1)
                {
                    if (Index >= DrawData.GraphicLayer.Background.Count)
                        Index = 0;
                    fd = DrawData.GraphicLayer.Background[Index];
                    cr = DrawData.GraphicLayer.Char[Index];
                    md = fd.Mask;
                    OUTLINE = DrawData.GraphicLayer.OutLine[Index];
                }
            }
            else
            {
                // PointMoveIndex is not range-checked, so it must be a valid index into
                // Background, Char and OutLine.
                fd = DrawData.GraphicLayer.Background[PointMoveIndex];
                cr = DrawData.GraphicLayer.Char[PointMoveIndex];
                md = fd.Mask;
                OUTLINE = DrawData.GraphicLayer.OutLine[PointMoveIndex];
            }
            if (fd != null)
                SETBACK(fd, gr, PData, rc, BlinkCnt);
            // Text drawing runs even when no entry was chosen, with cr still null.
            DrawingText(cr, gr, PData, rc, PROJECTDEFINE.BitmapFontInfo, "");
            base.OnRenderDrawing(gr, rc, isOnlyDrawing);
        }

        /// <summary>
        /// Entry drawn when the simulation mode is not Normal.
        /// </summary>
        public int PointMoveIndex = 0;
        public int LocalPointMoveIndex = 0;

        public void OnRenderDrawingPreview(System.Windows.Controls.Canvas Parent, global::LibrarySolution.GraphicPointMove _DrawData, global::LibrarySolution.ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, int Index, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            // The shadow goes on the parent canvas, because this call does not render the shape
            // itself.
            Parent.Effect = global::LibrarySolution.DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect rc = new Rect();
            if (!isOnlyDrawing)
                rc = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                rc = ShapeExRenderSize;
            IsFillIsNotSelected(false);

            ProjectPathData pathd = PData.GetProjectPath();

            FillSetting fd = null;
            MaskSetting md = null;
            CharSetting cr = null;


            if (Index != -1)
            {
                // Unlike OnRenderDrawing, an index past the end clamps to the last entry: with
                // three entries, Index 5 draws entry 2.
                if (Index >= DrawData.GraphicLayer.Background.Count)
                    Index = DrawData.GraphicLayer.Background.Count - 1;
                fd = DrawData.GraphicLayer.Background[Index];
                cr = DrawData.GraphicLayer.Char[Index];
                md = fd.Mask;
                OUTLINE = DrawData.GraphicLayer.OutLine[Index];
            }
            if (fd != null)
                SETBACK(fd, gr, PData, rc, BlinkCnt);
            DrawingText(cr, gr, PData, rc, PROJECTDEFINE.BitmapFontInfo, "");
            base.OnRenderDrawing(gr, rc, isOnlyDrawing);
        }

    }
}
