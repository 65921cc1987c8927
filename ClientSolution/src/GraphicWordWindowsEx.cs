/*
 * Renders a word window object as a WPF shape. Load stores the data and project, builds the
 * address list and calls RefreshItem, which copies key, group, angle and default layer settings
 * and invalidates. In Actual mode OnRenderDrawing draws a yellow border with both diagonals across
 * the bounds; other modes leave only the base drawing.
 */
using System.Windows;

using LibrarySolution;
using GraphicDrawingPannelLibrary;


namespace ClientSolution
{
    public class GraphicWordWindowsEx : ShapeEx
    {
        private ProjectData PData;
        public GraphicWordWindows DrawData;

        public void Load(GraphicWordWindows _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;

            PData = _PData;

            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);         //Scada에서 사용되는 Address 리스트를 중복을 제거하여 저장해놓은다

            RefreshItem();
        }

        public override void RefreshAddress()
        {
            // Rebuilds the list from current data before the base refresh.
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
                // No shadow or blink is read from the layer here, only the defaults applied just
                // above.
                InvalidateVisual();

                SimulationRefreshAction = (e) =>
                {
                };
            }
            base.RefreshItem();
        }

        public override void OnRenderDrawing(System.Windows.Media.DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect DrawingBoundary = new Rect();

            // Live rendering uses local coordinates from (0,0); drawing-only mode keeps the passed
            // rectangle and its offset.
            if (!isOnlyDrawing)
                DrawingBoundary = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DrawingBoundary = ShapeExRenderSize;


            if (isSimulation == SimulationModes.Actual)
            {


                // A 2-unit yellow pen with a transparent fill outlines the bounds and crosses them
                // corner to corner.
                System.Windows.Media.Pen p = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Yellow, 2);

                gr.DrawRectangle(System.Windows.Media.Brushes.Transparent, p, DrawingBoundary);
                gr.DrawLine(p, DrawingBoundary.TopLeft, DrawingBoundary.BottomRight);
                gr.DrawLine(p, DrawingBoundary.TopRight, DrawingBoundary.BottomLeft);

                IsFillIsNotSelected(false);
            }
            else
            {


            }

            // The base drawing runs in every mode, after any marker drawn above.
            base.OnRenderDrawing(gr, DrawingBoundary, isOnlyDrawing);
        }
        protected override void OnRender(System.Windows.Media.DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize, false);
        }
    }
}
