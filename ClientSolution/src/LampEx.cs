
/*
 * Four WPF shape classes draw lamp and switch objects for the graphic editor, each wrapping one
 * data object whose GraphicLayer holds parallel Background, Char and OutLine lists, one entry per
 * display state. Load stores the data and project, builds the address list, then calls
 * RefreshItem, which copies key, group, angle, shadow and blink settings onto the shape and queues
 * a redraw. OnRender passes through OnRenderDrawing, which picks a state index from global flags
 * or the simulation mode, then draws the background, then the text, then lets the base class
 * finish. The preview methods draw the same way but take the data and the state directly from the
 * caller.
 */
using LibrarySolution;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ClientSolution
{
    /// <summary>
    /// 그래픽 편집기에 조립되어 표현될 그래픽 소자들을 생성시킨다.
    /// </summary>

    public class GraphicWordLampEx : GraphicDrawingPannelLibrary.ShapeEx
    {


        /// <summary>
        /// 그림객체
        /// </summary>
        public GraphicWordLamp DrawData;
        /// <summary>
        /// Project data from Load or a preview call; it feeds the address list and is passed to
        /// SETBACK and DrawingText on every draw.
        /// </summary>
        ProjectData PData = null;
        /// <summary>
        /// 초기화 함수
        /// </summary>
        public void Load(GraphicWordLamp _DrawData, ProjectData _PData)
        {
            // The chained assignment makes the base ObjectData and this typed DrawData the same
            // object, so base code and this class see one data source.
            ObjectData = DrawData = _DrawData;
            this.PData = _PData;

            // The address list is built from PData and DrawData, so PData must be assigned first,
            // as on the line above; RefreshItem then runs with the list already in place.
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }

        /// <summary>
        /// Rebuilds the list from the stored PData and DrawData before the base runs; called before
        /// Load, both fields are still null and are passed as null.
        /// </summary>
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

            // Without DrawData only the base refresh runs, and Key, GroupKey, Angle and Effect
            // keep whatever values they had.
            if (DrawData != null)
            {
                this.Key = DrawData.GraphicLayer.ObjectKey;
                this.GroupKey = DrawData.GraphicLayer.GroupID;
                this.Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
                // The shadow effect is rebuilt on every refresh, replacing the current Effect.
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                // Assigning a no-op here discards any simulation handler set earlier, on each
                // refresh.
                SimulationRefreshAction = (e) =>
                {
                };
                // The lamp redraws on every text refresh; the switch classes below redraw only
                // when their Char list has entries.
                RefreshTextAction = (e) =>
                {
                    InvalidateVisual();
                };
                // Queues a new OnRender so the updated layer settings are drawn.
                InvalidateVisual();
            }
            base.RefreshItem();
        }

        /// <summary>
        /// 그래픽 객체를 생성한다.
        /// </summary>
        protected override void OnRender(DrawingContext gr)
        {
            // isOnlyDrawing takes its default of false, so only the width and height of
            // ShapeExRenderSize are used and drawing happens at the shape's own origin.
            OnRenderDrawing(gr, ShapeExRenderSize);
        }
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect ctrlRect = default(Rect);
            // For normal rendering the rect is moved to the origin, e.g. (10,20,100,50) becomes
            // (0,0,100,50); with isOnlyDrawing the given rect, offset included, is drawn into as
            // is.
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
            // Outside simulation the state comes from the global PROJECTDEFINE.ALLIndex; in
            // simulation the first state is drawn.
            if (isSimulation == SimulationModes.NONE)
            {
                var i = PROJECTDEFINE.ALLIndex;
                // At -1 nothing is picked: backBrush and charSetting stay null, so the background
                // is skipped, DrawingText is given null, and OUTLINE keeps the value from the
                // previous draw.
                if (i == -1) //산출값에 없을 경우
                {
                }
                else
                {
                    // An index past the end falls back to the first state, e.g. 3 backgrounds and
                    // index 5 draw state 0. Only Background's count is checked, so Char and
                    // OutLine need at least as many entries.
                    if (i >= DrawData.GraphicLayer.Background.Count) i = 0;
                    backBrush = DrawData.GraphicLayer.Background[i];
                    charSetting = DrawData.GraphicLayer.Char[i];
                    OUTLINE = DrawData.GraphicLayer.OutLine[i];
                }


            }
            else
            {
                // Simulation always draws state 0 whatever ALLIndex holds, so the lists must not
                // be empty.
                int i = 0;

                backBrush = DrawData.GraphicLayer.Background[i];
                charSetting = DrawData.GraphicLayer.Char[i];
                OUTLINE = DrawData.GraphicLayer.OutLine[i];
            }

            // SETBACK is called only when a background was picked, which rules out the -1 case.
            if (backBrush != null)
                SETBACK(backBrush, gr, PData, ctrlRect, BlinkCnt);

            // DrawingContext draws in call order, so the text lands on top of the background.
            DrawingText(charSetting, gr, PData, ctrlRect, PROJECTDEFINE.BitmapFontInfo);

            // The chosen brush and outline go to FillNoneModeSelected, and base.OnRenderDrawing
            // runs last, so what it draws sits above the fill and the text.
            FillNoneModeSelected(backBrush, OUTLINE);
            base.OnRenderDrawing(gr, ctrlRect, isOnlyDrawing);

        }


        /// <summary>
        /// Draws a given state of given data, as for a preview. It overwrites DrawData, ObjectData
        /// and PData on this instance, so a later OnRender draws the preview data; the shadow goes
        /// on Parent, not on this shape, and the address list is not rebuilt.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicWordLamp _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, int Index, bool isOnlyDrawing = false)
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

            // -1 leaves the brush and text settings null, with the same outcome as -1 in
            // OnRenderDrawing.
            if (Index == -1) //산출값에 없을 경우
            {
            }
            else
            {
                // Unlike OnRenderDrawing, an index that is too large is clamped to the last state,
                // e.g. 3 backgrounds and Index 5 draw state 2; Char and OutLine are read at the
                // same index.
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

    /// <summary>
    /// A two-state switch shape. As the preview's isON shows, index 0 holds the on state and index
    /// 1 the off state, so Background, Char and OutLine each need at least two entries.
    /// </summary>
    public class GraphicBitSwitchEx : GraphicDrawingPannelLibrary.ShapeEx
    {
        /// <summary>
        /// 그림객체
        /// </summary>
        public GraphicBitSwitch DrawData;
        /// <summary>
        /// Project data from Load or the preview call, used for addresses and passed along when
        /// drawing.
        /// </summary>
        ProjectData PData = null;
        /// <summary>
        /// 초기화 함수
        /// </summary>
        public void Load(GraphicBitSwitch _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            this.PData = _PData;
            // As with the lamp, PData is assigned before the address list is built, and the list
            // is ready before RefreshItem runs.
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }

        public override void RefreshAddress()
        {
            // Rebuilds addresses from the stored fields before the base refresh.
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
                // The shadow effect is rebuilt on each refresh and replaces the current Effect.
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                // The no-op replaces any earlier simulation handler.
                SimulationRefreshAction = (e) =>
                {

                };
                RefreshTextAction = (e) =>
                {
                    // A text refresh redraws only when Char exists and has entries; a null or
                    // empty list makes it do nothing.
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0) // PR_CM_CHAR IsPrChar=0  이런경우가 네트워크버튼 이라서 예외처리함
                        {
                            InvalidateVisual();
                        }
                    }

                };
                // Queues OnRender so the refreshed settings are drawn.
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
                // Same origin shift as the lamp: only the size is kept unless isOnlyDrawing is
                // set.
                ctrlRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            }
            else
            {
                ctrlRect = ShapeExRenderSize;
            }

            FillSetting backBrush = null;
            CharSetting charSetting = null;
            // Outside simulation the global PROJECTDEFINE.ALLONOFF picks the state: true draws
            // index 0, the same state the preview uses for isON, and false draws index 1.
            if (isSimulation == SimulationModes.NONE)
            {
                //전체 ON/OFF를 했는지 여부를 파악해서 표현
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
                // Simulation always draws the off state at index 1.
                backBrush = DrawData.GraphicLayer.Background[1];
                charSetting = DrawData.GraphicLayer.Char[1];
                OUTLINE = DrawData.GraphicLayer.OutLine[1];

            }

            // Background is drawn first, then text on top, then the base layer.
            if (backBrush != null)
                SETBACK(backBrush, gr, PData, ctrlRect, BlinkCnt);

            DrawingText(charSetting, gr, PData, ctrlRect, PROJECTDEFINE.BitmapFontInfo);

            FillNoneModeSelected(backBrush, OUTLINE);
            base.OnRenderDrawing(gr, ctrlRect, isOnlyDrawing);

        }
        /// <summary>
        /// Draws the on state (index 0) or the off state (index 1) of given data. Like the lamp
        /// preview, it overwrites DrawData, ObjectData and PData on this instance and puts the
        /// shadow on Parent.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicBitSwitch _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isON, bool isOnlyDrawing = false)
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
    /// Two-state word switch with the same index layout as the bit switch: 0 for on, 1 for off, so
    /// each of the three lists needs two entries.
    /// </summary>
    public class GraphicWordSwitchEx : GraphicDrawingPannelLibrary.ShapeEx
    {

        public GraphicWordSwitch DrawData;
        /// <summary>
        /// Project data kept for address building and drawing.
        /// </summary>
        ProjectData PData = null;
        /// <summary>
        /// 초기화 함수
        /// </summary>
        public void Load(GraphicWordSwitch _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            this.PData = _PData;
            // The address list depends on PData, which is assigned just above, and is built before
            // RefreshItem.
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }


        public override void RefreshAddress()
        {
            // Rebuilds the address list from the stored data before the base refresh.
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

                // The no-op discards any earlier simulation handler on each refresh.
                SimulationRefreshAction = (e) =>
                {
                };
                RefreshTextAction = (e) =>
                {
                    // The redraw is skipped when Char is null or empty.
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0) // PR_CM_CHAR IsPrChar=0  이런경우가 네트워크버튼 이라서 예외처리함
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
                // Normal rendering draws at the origin with the control's size; with isOnlyDrawing
                // the caller's rect is used unchanged.
                ctrlRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            }
            else
            {
                ctrlRect = ShapeExRenderSize;
            }

            FillSetting backBrush = null;
            CharSetting charSetting = null;
            // As in the bit switch, ALLONOFF true draws index 0 and false draws index 1.
            if (isSimulation == SimulationModes.NONE)
            {
                //전체 ON/OFF를 했는지 여부를 파악해서 표현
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
                // i ends at 1, so simulation draws the off state.
                int i = 0;
                i = 1;

                backBrush = DrawData.GraphicLayer.Background[i];
                charSetting = DrawData.GraphicLayer.Char[i];
                OUTLINE = DrawData.GraphicLayer.OutLine[i];

            }

            // Background first, then text, then the base layer, in draw order.
            if (backBrush != null)
                SETBACK(backBrush, gr, PData, ctrlRect, BlinkCnt);

            DrawingText(charSetting, gr, PData, ctrlRect, PROJECTDEFINE.BitmapFontInfo);

            FillNoneModeSelected(backBrush, OUTLINE);
            base.OnRenderDrawing(gr, ctrlRect, isOnlyDrawing);

        }
        /// <summary>
        /// Takes on or off from isON instead of the global flag; it replaces this instance's data
        /// and project fields and puts the shadow on Parent.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicWordSwitch _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isON, bool isOnlyDrawing = false)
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
    /// Two-state screen-change switch using the same 0 for on, 1 for off layout and the same draw
    /// order as the other switches.
    /// </summary>
    public class GraphicScreenChangeSwEx : GraphicDrawingPannelLibrary.ShapeEx
    {

        public GraphicScreenChangeSw DrawData;

        /// <summary>
        /// Project data kept from Load or the preview call.
        /// </summary>
        ProjectData PData = null;
        /// <summary>
        /// 초기화 함수
        /// </summary>
        public void Load(GraphicScreenChangeSw _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            this.PData = _PData;
            // PData is set first because the address list is built from it, and the list is ready
            // before RefreshItem.
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }

        public override void RefreshAddress()
        {
            // Rebuilds addresses from the stored fields, then runs the base refresh.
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

                // The empty handler replaces any earlier simulation handler.
                SimulationRefreshAction = (e) =>
                {
                };
                RefreshTextAction = (e) =>
                {
                    // Redraws on a text refresh only when Char holds at least one entry.
                    if (DrawData.GraphicLayer.Char != null)
                    {
                        if (DrawData.GraphicLayer.Char.Count > 0) // PR_CM_CHAR IsPrChar=0  이런경우가 네트워크버튼 이라서 예외처리함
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
                // Draws at the origin with the control's size unless isOnlyDrawing passes in a
                // positioned rect.
                ctrlRect = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            }
            else
            {
                ctrlRect = ShapeExRenderSize;
            }

            FillSetting backBrush = null;
            CharSetting charSetting = null;
            // The global ALLONOFF flag chooses index 0 when true and index 1 when false.
            if (isSimulation == SimulationModes.NONE)
            {
                //전체 ON/OFF를 했는지 여부를 파악해서 표현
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
                // Simulation draws index 1, the off state.
                int i = 0;
                i = 1;

                backBrush = DrawData.GraphicLayer.Background[i];
                charSetting = DrawData.GraphicLayer.Char[i];
                OUTLINE = DrawData.GraphicLayer.OutLine[i];

            }

            // Background, then text, then base, so later calls paint over earlier ones.
            if (backBrush != null)
                SETBACK(backBrush, gr, PData, ctrlRect, BlinkCnt);

            DrawingText(charSetting, gr, PData, ctrlRect, PROJECTDEFINE.BitmapFontInfo);

            FillNoneModeSelected(backBrush, OUTLINE);
            base.OnRenderDrawing(gr, ctrlRect, isOnlyDrawing);



        }
        /// <summary>
        /// Preview draw: isON picks index 0 or 1, and this instance's DrawData, ObjectData and
        /// PData are replaced by the arguments.
        /// </summary>
        public void OnRenderDrawingPreview(Canvas Parent, GraphicScreenChangeSw _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isON, bool isOnlyDrawing = false)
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


            // The background is skipped only when the chosen entry is null, since both branches
            // assign from the list.
            if (backBrush != null)
                SETBACK(backBrush, gr, PData, ctrlRect, BlinkCnt);

            DrawingText(charSetting, gr, PData, ctrlRect, PROJECTDEFINE.BitmapFontInfo);

            FillNoneModeSelected(backBrush, OUTLINE);
            base.OnRenderDrawing(gr, ctrlRect, isOnlyDrawing);

        }
    }

}
