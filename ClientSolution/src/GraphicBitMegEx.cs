/*
 * Renders a bit message object as a WPF shape that switches between two style sets held at entries
 * 0 and 1 of the layer's Background, Char and OutLine lists. Load stores data and project, builds
 * the address list and calls RefreshItem, which copies layer properties, shadow and blink and
 * installs a handler that repaints on text refresh. OnRenderDrawing picks the style set from the
 * simulation mode and PROJECTDEFINE.ALLONOFF, then draws background, text and the base layer.
 * OnRenderDrawingPreview does the same for data passed in, with the set chosen by isON.
 */
using System;
using System.Windows;

using LibrarySolution;
using GraphicDrawingPannelLibrary;

using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace ClientSolution
{
    public class GraphicBitMegEx : ShapeEx
    {
        private ProjectData PData;
        public GraphicBitMeg DrawData;

        public void Load(GraphicBitMeg _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);         //Scada에서 사용되는 Address 리스트를 중복을 제거하여 저장해놓은다

            RefreshItem();
        }

        public override void RefreshAddress()
        {
            // Rebuilds the list from the current PData and DrawData before the base refresh.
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
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;

                // A text refresh repaints only when the layer has at least one Char entry; a null
                // or empty list leaves the shape as it is.
                RefreshTextAction = (e) =>
                {

                    if(DrawData.GraphicLayer.Char!=null)
                    {
                        if(DrawData.GraphicLayer.Char.Count >0)
                            InvalidateVisual();

                    }

                      
                };


                SimulationRefreshAction = (e) =>
                {
                };

                // Invalidation follows installation of both handlers, so the redraw uses the
                // settings copied above.
                InvalidateVisual();
            }

            base.RefreshItem();
        }

        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize, false);
        }
        public override void OnRenderDrawing(System.Windows.Media.DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect DrawingBoundary = new Rect();

            if (!isOnlyDrawing)
                DrawingBoundary = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DrawingBoundary = ShapeExRenderSize;

            //배경
            FillSetting BackGroundSettignInfo = null;
            CharSetting FontSettignInfo = null;
             
            // In Actual mode ALLONOFF true selects entry 0 and false selects entry 1, while every
            // other mode always shows entry 1; the three lists therefore need at least two entries
            // each.
            if (isSimulation == SimulationModes.Actual)
            {
                if(PROJECTDEFINE.ALLONOFF)
                {
                    BackGroundSettignInfo = DrawData.GraphicLayer.Background[0];
                    FontSettignInfo = DrawData.GraphicLayer.Char[0];
                    OUTLINE = DrawData.GraphicLayer.OutLine[0];
                }
                else
                {
                    BackGroundSettignInfo = DrawData.GraphicLayer.Background[1];
                    FontSettignInfo = DrawData.GraphicLayer.Char[1];
                    OUTLINE = DrawData.GraphicLayer.OutLine[1];
                }

            }
            else
            {
                BackGroundSettignInfo = DrawData.GraphicLayer.Background[1];
                FontSettignInfo = DrawData.GraphicLayer.Char[1];
                OUTLINE = DrawData.GraphicLayer.OutLine[1];
            }

            // A null background entry skips the fill while text and outline still draw.
            if (BackGroundSettignInfo != null)
                SETBACK(BackGroundSettignInfo, gr, PData, DrawingBoundary, BlinkCnt);


            // Unlike the ASCII display, no string or input type is built here; null is passed for
            // both and only the chosen Char settings are given.
            DrawingText(FontSettignInfo, gr, PData, DrawingBoundary, PROJECTDEFINE.BitmapFontInfo, null, false, null);

            FillNoneModeSelected(BackGroundSettignInfo, OUTLINE);

            base.OnRenderDrawing(gr, DrawingBoundary, isOnlyDrawing);
        }

        #region/---------------------------------- 작도 화면에 데이터 뿌리는거 ----------------------------------       
        /// <summary>
        /// Draws from passed-in data, replacing DrawData, ObjectData and PData; isON true uses
        /// entry 0 and false entry 1, regardless of simulation mode or ALLONOFF.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicBitMeg _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isON, bool isOnlyDrawing = false)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            // The shadow is applied to the supplied Parent canvas, not to this shape.
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects);

            Rect DrawingBoundary = new Rect();

            if (!isOnlyDrawing)
                DrawingBoundary = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                DrawingBoundary = ShapeExRenderSize;

            //배경
            FillSetting BackGroundSettignInfo = null;
            CharSetting FontSettignInfo = null;
            
            if (isON)
            {
                BackGroundSettignInfo = DrawData.GraphicLayer.Background[0];
                FontSettignInfo = DrawData.GraphicLayer.Char[0];

                OUTLINE = DrawData.GraphicLayer.OutLine[0];
            }
            else
            {
                BackGroundSettignInfo = DrawData.GraphicLayer.Background[1];
                FontSettignInfo = DrawData.GraphicLayer.Char[1];

                OUTLINE = DrawData.GraphicLayer.OutLine[1];
            }

            if (BackGroundSettignInfo != null)
                SETBACK(BackGroundSettignInfo, gr, PData, DrawingBoundary, BlinkCnt);

            DrawingText(FontSettignInfo, gr, PData, DrawingBoundary, PROJECTDEFINE.BitmapFontInfo, null, false, null);

            FillNoneModeSelected(BackGroundSettignInfo, OUTLINE);

            base.OnRenderDrawing(gr, DrawingBoundary, isOnlyDrawing);
        }
        #endregion
    }
}
