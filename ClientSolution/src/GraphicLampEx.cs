
using LibrarySolution;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ClientSolution
{
    /// <summary>
    /// 비트 램프: ON (0) / OFF (1) 두 모양 (Background, Char, OutLine 목록)
    /// </summary>
    public class GraphicBitLampEx : GraphicDrawingPannelLibrary.ShapeEx
    {
        /// <summary>
        /// 그림객체
        /// </summary>
        public GraphicBitLamp DrawData;
        ProjectData PData = null;
        /// <summary>
        /// 초기화 함수
        /// </summary>
        public void Load(GraphicBitLamp _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            this.PData = _PData;
            // PData is set just above because the address list is built from it.
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }

        public override void RefreshAddress()
        {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);

            base.RefreshAddress();

        }

        /// <summary>
        /// 객체 정보를 갱신한다.
        /// </summary>
        public override void RefreshItem()
        {

            // A null DrawData skips everything except the base refresh.
            if (DrawData != null)
            {
                this.Key = DrawData.GraphicLayer.ObjectKey;
                this.GroupKey = DrawData.GraphicLayer.GroupID;
                this.Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                SimulationRefreshAction = (e) =>
                {

                };
                RefreshTextAction = (e) =>
                {
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0)
                        {
                            InvalidateVisual();
                        }
                    }

                };
                InvalidateVisual();
            }
            base.RefreshItem();
        }

        /// <summary>
        /// 그래픽 객체를 생성한다.
        /// </summary>
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect ctrlRect = default(Rect);
            if (isOnlyDrawing == false)
            {
                ctrlRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            }
            else
            {
                ctrlRect = ShapeExRenderSize;
            }

            FillSetting backBrush = null;
            CharSetting charSetting = null;
            // Only in NONE mode does the project-wide ALLONOFF flag pick the look. True gives ON
            // at index 0, and false gives OFF at index 1.
            if (isSimulation == SimulationModes.NONE)
            {
                if (PROJECTDEFINE.ALLONOFF)
                {
                    backBrush = DrawData.GraphicLayer.Background[0];
                    charSetting = DrawData.GraphicLayer.Char[0];
                    OUTLINE = DrawData.GraphicLayer.OutLine[0];
                }
                else
                {
                    backBrush = DrawData.GraphicLayer.Background[1];
                    charSetting = DrawData.GraphicLayer.Char[1];
                    OUTLINE = DrawData.GraphicLayer.OutLine[1];
                }

            }
            else
            {
                // Any other mode always shows the OFF look at index 1, so Background, Char and
                // OutLine each need at least two entries.
                backBrush = DrawData.GraphicLayer.Background[1];
                charSetting = DrawData.GraphicLayer.Char[1];
                OUTLINE = DrawData.GraphicLayer.OutLine[1];

            }

            // A null entry skips only the fill. The text and outline are still handled below.
            if (backBrush != null)
                SETBACK(backBrush, gr, PData, ctrlRect, BlinkCnt);

            DrawingText(charSetting, gr, PData, ctrlRect, PROJECTDEFINE.BitmapFontInfo);

            FillNoneModeSelected(backBrush, OUTLINE);
            // The base call gets ctrlRect, the rect chosen above, not the raw ShapeExRenderSize.
            base.OnRenderDrawing(gr, ctrlRect, isOnlyDrawing);

        }
        /// <summary>
        /// The preview shows the ON or OFF look by a flag, independent of the all-on/off setting or
        /// the simulation mode.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicBitLamp _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isON, bool isOnlyDrawing = false)
        {

            ObjectData = DrawData = _DrawData;
            this.PData = _PData;
            // The shadow goes on the parent canvas instead of on this element.
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);

            Rect ctrlRect = default(Rect);
            if (isOnlyDrawing == false)
            {
                ctrlRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            }
            else
            {
                ctrlRect = ShapeExRenderSize;
            }

            FillSetting backBrush = null;
            CharSetting charSetting = null;

            // When isON is true the preview shows index 0, otherwise index 1, so all three lists
            // need two entries.
            if (isON)
            {
                backBrush = DrawData.GraphicLayer.Background[0];
                charSetting = DrawData.GraphicLayer.Char[0];
                OUTLINE = DrawData.GraphicLayer.OutLine[0];
            }
            else
            {
                backBrush = DrawData.GraphicLayer.Background[1];
                charSetting = DrawData.GraphicLayer.Char[1];
                OUTLINE = DrawData.GraphicLayer.OutLine[1];
            }

            if (backBrush != null)
                SETBACK(backBrush, gr, PData, ctrlRect, BlinkCnt);

            DrawingText(charSetting, gr, PData, ctrlRect, PROJECTDEFINE.BitmapFontInfo);

            FillNoneModeSelected(backBrush, OUTLINE);
            base.OnRenderDrawing(gr, ctrlRect, isOnlyDrawing);

        }
    }

    /// <summary>
    /// N 램프: 상태 번호별 모양 (Background, Char, OutLine 목록)
    /// </summary>
    public class GraphicNLampEx : GraphicDrawingPannelLibrary.ShapeEx
    {

        /// <summary>
        /// 그림객체
        /// </summary>
        public GraphicNLamp DrawData;
        ProjectData PData = null;
        /// <summary>
        /// 초기화 함수
        /// </summary>
        public void Load(GraphicNLamp _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            this.PData = _PData;

            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }

        public override void RefreshAddress()
        {
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            base.RefreshAddress();
        }

        /// <summary>
        /// 객체 정보를 갱신한다.
        /// </summary>
        public override void RefreshItem()
        {

            if (DrawData != null)
            {
                this.Key = DrawData.GraphicLayer.ObjectKey;
                this.GroupKey = DrawData.GraphicLayer.GroupID;
                this.Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                SimulationRefreshAction = (e) =>
                {
                };
                // Unlike the bit lamp, this repaints on every text refresh, even when Char is null
                // or empty.
                RefreshTextAction = (e) =>
                {
                    InvalidateVisual();
                };
                InvalidateVisual();
            }
            base.RefreshItem();
        }

        /// <summary>
        /// 그래픽 객체를 생성한다.
        /// </summary>
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect ctrlRect = default(Rect);
            if (isOnlyDrawing == false)
            {
                ctrlRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            }
            else
            {
                ctrlRect = ShapeExRenderSize;
            }

            FillSetting backBrush = null;
            CharSetting charSetting = null;
            if (isSimulation == SimulationModes.NONE)
            {
                // An ALLIndex of -1 leaves backBrush and charSetting null, so no fill is drawn and
                // OUTLINE keeps the value set by an earlier render.
                var i = PROJECTDEFINE.ALLIndex;
                if (i == -1)
                {
                }
                else
                {
                    // An index past the end wraps to look 0, so with 3 looks an ALLIndex of 5
                    // shows look 0. Only Background is counted, so Char and OutLine need at least
                    // as many entries.
                    if (i >= DrawData.GraphicLayer.Background.Count) i = 0;
                    backBrush = DrawData.GraphicLayer.Background[i];
                    charSetting = DrawData.GraphicLayer.Char[i];
                    OUTLINE = DrawData.GraphicLayer.OutLine[i];
                }

            }
            else
            {
                // Outside NONE mode the lamp always shows look 0.
                int i = 0;

                backBrush = DrawData.GraphicLayer.Background[i];
                charSetting = DrawData.GraphicLayer.Char[i];
                OUTLINE = DrawData.GraphicLayer.OutLine[i];
            }

            if (backBrush != null)
                SETBACK(backBrush, gr, PData, ctrlRect, BlinkCnt);

            DrawingText(charSetting, gr, PData, ctrlRect, PROJECTDEFINE.BitmapFontInfo);

            FillNoneModeSelected(backBrush, OUTLINE);
            base.OnRenderDrawing(gr, ctrlRect, isOnlyDrawing);

        }

        /// <summary>
        /// The preview rebinds this instance to the given data and project, so later normal renders
        /// of the same instance use the preview's data. The shadow goes on the parent canvas, not
        /// on this element.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicNLamp _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, int Index, bool isOnlyDrawing = false)
        {

            ObjectData = DrawData = _DrawData;
            this.PData = _PData;
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);

            Rect ctrlRect = default(Rect);
            if (isOnlyDrawing == false)
            {
                ctrlRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            }
            else
            {
                ctrlRect = ShapeExRenderSize;
            }

            FillSetting backBrush = null;
            CharSetting charSetting = null;

            // An Index of -1 draws no fill and passes a null charSetting, as an ALLIndex of -1
            // does in OnRenderDrawing.
            if (Index == -1)
            {
            }
            else
            {
                // Here an index past the end clamps to the last look instead of wrapping. With 3
                // looks, an Index of 5 shows look 2.
                if (Index >= DrawData.GraphicLayer.Background.Count) Index = DrawData.GraphicLayer.Background.Count - 1;
                backBrush = DrawData.GraphicLayer.Background[Index];
                charSetting = DrawData.GraphicLayer.Char[Index];
                OUTLINE = DrawData.GraphicLayer.OutLine[Index];
            }

            if (backBrush != null)
                SETBACK(backBrush, gr, PData, ctrlRect, BlinkCnt);

            DrawingText(charSetting, gr, PData, ctrlRect, PROJECTDEFINE.BitmapFontInfo);

            FillNoneModeSelected(backBrush, OUTLINE);
            base.OnRenderDrawing(gr, ctrlRect, isOnlyDrawing);

        }

    }
}
