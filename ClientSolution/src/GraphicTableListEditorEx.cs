/*
 * Draws a table-list editor shape: Load binds the editor data and project data, builds the address
 * list and calls RefreshItem, which copies key, group, angle, blink and shadow settings from the
 * graphic layer. Rendering draws the layer background and then hands the whole table to
 * DrawClass.DrawTable. Two fields, a first-size flag and a column ratio list, are passed by
 * reference into each DrawTable call, so they carry state from one render to the next.
 * OnRenderDrawingPreview binds data itself, puts the shadow on a parent canvas and calls DrawTable
 * with an added true argument.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using GarphicDrawingPannelLibrary;
using GraphicDrawingPannelLibrary;
using LibrarySolution;

namespace ClientSolution
{
    public class GraphicTableListEditorEx : ShapeEx
    {

        ProjectData PData;

        public GraphicTableListEditor DrawData;

        public void Load(GraphicTableListEditor _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }

        public override void RefreshAddress()
        {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }

        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                this.Effect = (Effect)DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

                this.InvalidateVisual();


                // There is nothing to update in simulation, so the action is empty.
                SimulationRefreshAction = (ex) =>
                   {
                   };
            }



            base.RefreshItem();
        }







        protected override void OnRender(DrawingContext gr)
        {

            OnRenderDrawing(gr, this.ShapeExRenderSize);
        }


        /// <summary>
        /// Starts true and is passed by ref to DrawTable on every render, so whatever DrawTable
        /// sets it to carries over to the next call.
        /// </summary>
        public bool isFirstSize = true;

        /// <summary>
        /// Column ratios kept across renders; because they are passed by ref, DrawTable can fill or
        /// replace the list.
        /// </summary>
        List<double> ColumnRate = new List<double>();

        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {

            Rect RenderSize = new Rect();


            if (!isOnlyDrawing)
                RenderSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                RenderSize = ShapeExRenderSize;


            // Reads Background[0] without a check, so the list must be non-null and hold at least
            // one entry; a null first entry only skips the background.
            var BackGround = DrawData.GraphicLayer.Background[0];
            if (BackGround != null) this.SETBACK(BackGround, gr, PData, RenderSize, BlinkCnt);


            this.IsFillIsNotSelected(false);

            // The table, number defaults, text display, blink count and simulation flag all go to
            // DrawTable, which does the table layout and drawing.
            DrawClass.DrawTable(DrawData.Table, DrawData.NumberDefault, DrawData.CharDisplay, PData, RenderSize, gr, BlinkCnt, isSimulation, null, ref isFirstSize, ref ColumnRate);


            // Unlike the file-list shape, the base receives the local RenderSize.
            base.OnRenderDrawing(gr, RenderSize, isOnlyDrawing);

        }


        /// <summary>
        /// Binds the data without building addresses or calling RefreshItem, and applies the shadow
        /// effect to Parent rather than to this element.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicTableListEditor _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            Parent.Effect = (Effect)DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect RenderSize = new Rect();


            if (!isOnlyDrawing)
                RenderSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                RenderSize = ShapeExRenderSize;


            var BackGround = DrawData.GraphicLayer.Background[0];
            if (BackGround != null) this.SETBACK(BackGround, gr, PData, RenderSize, BlinkCnt);

            this.IsFillIsNotSelected(false);

            // Uses the same isFirstSize and ColumnRate fields as the normal render, so preview and
            // live drawing on one instance share that state.
            DrawClass.DrawTable(DrawData.Table, DrawData.NumberDefault, DrawData.CharDisplay, PData, RenderSize, gr, BlinkCnt, isSimulation, null,ref isFirstSize, ref ColumnRate,true);


            base.OnRenderDrawing(gr, RenderSize, isOnlyDrawing);

        }


    }
}
