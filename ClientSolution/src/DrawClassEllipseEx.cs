/*
 * Three WPF controls built on ShapeEx draw a chord, a fan and an elliptical tick ruler from
 * project drawing data. Load stores the drawing model and project data, fetches the address list
 * and calls RefreshItem, which copies key, group, angle and effects onto the control and installs
 * callbacks that redraw it. OnRender forwards to OnRenderDrawing, which paints the background,
 * then the figure with an optional pen, then text, and in the live path keeps the built geometry
 * in MouseCheckGeo. isMouseOverCheck tests points against that stored geometry, so hit testing
 * follows the last live render. OnRenderDrawingPreview binds the data itself and runs the same
 * paint steps on a caller's drawing context for palette previews.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using System.Timers;
using GraphicDrawingPannelLibrary;
using LibrarySolution;
using sydetro;
using static sydetro.ixsaFen;

namespace ClientSolution
{
    //  -360 기준:    -360 ~ -270 ~ -180 ~ -90 ~ 0         ~ 90 도 1사분면
    //                 0  ~  90   ~  180  ~  270 ~ 360     ~     4 사분면
    //  -180 기준 :    -180 ~ -90  ~  0   ~  90  ~ 180    ~     4 사분면
    //                 180 ~  90   ~  0   ~  -90 ~ -180    ~     2 사분면

    //함수 WPF 그리기툴을 이용합니다......


    //호 또는 부채꼴 그리기
    public class DrawChordEx : ShapeEx
    {
        /// <summary>
        /// Chord model; its StartAngle and EndAngle are read on every render and written by the
        /// EventArcAnglChange callback.
        /// </summary>
        public DrawChord DrawData;
        /// <summary>
        /// Project data handed to the address lookup and to every background, fill and text helper.
        /// </summary>
        private ProjectData PData;
        public void Load(DrawChord _DrawData, ProjectData _PData)
        {
            // ObjectData and DrawData refer to the same model, so base-class code and this class
            // work on one object.
            ObjectData = DrawData = _DrawData;
            PData = _PData;

            // The address list is built from the project and this object before RefreshItem runs.
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }
        /// <summary>
        /// Pushes the model's layer values onto the control and reinstalls the callbacks; with a
        /// null model only the base refresh runs.
        /// </summary>
        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                // Runs the shared layer refresh after key, group and angle are set on the control.
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);
               
                //호 또는 부채꼴에서 회전 값 변경 하는 경우에 -> 부채꼴과 원호 측정 모드 값 갱신을 위함
                EventArcAnglChange = delegate (double start, double end)
                {
                    // NaN means leave the angle unchanged, so a caller can move one end alone; for
                    // example (NaN, 120) sets only EndAngle to 120. Values are narrowed to float.
                    if (!double.IsNaN(start))
                        DrawData.StartAngle = (float)start;
                    if (!double.IsNaN(end))
                        DrawData.EndAngle = (float)end;
                    // Requests a new render so the chord geometry and MouseCheckGeo are rebuilt
                    // from the new angles.
                    InvalidateVisual();
                };

                // Shadow effect comes from the layer's FigureEffects, with 0 as the second
                // argument.
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                // Blink flag from the same effects object.
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                InvalidateVisual();

                SimulationRefreshAction = delegate (ShapeEx e)
                {
                    
                };
                // Redraws for a text update only when the Char list is non-null, has an entry, and
                // its first entry has UseChar set; otherwise nothing happens.
                RefreshTextAction = delegate (ShapeEx e)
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
            }
            // Base refresh runs whether or not a model is bound.
            base.RefreshItem();
        }

        //실시간 또는 3차 표출
        protected override void OnRender(DrawingContext gr)
        {
            // Passes the control's own render size with isOnlyDrawing left false, so each live
            // render also refreshes MouseCheckGeo.
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        //공용 릴레이 메서드
        GeometryGroup MouseCheckGeo = new GeometryGroup(); //마우스 체크 도형 값 저장용

        /// <summary>
        /// Paints in three layers, background, figure and text, and lets the base class draw last;
        /// each layer reads entry 0 of its list in the model.
        /// </summary>
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect RenderSize = new Rect();

            // The live path moves the rect to the origin and keeps only its size; for example (10,
            // 20, 100, 50) becomes (0, 0, 100, 50). With isOnlyDrawing the caller's rect is used
            // with its offset.
            if (!isOnlyDrawing)
                RenderSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                RenderSize = ShapeExRenderSize;

            //백 도형을 그립니다.
            FillSetting BackGound = DrawData.GraphicLayer.Background[0];
            // Expects the Char, OutLine, FigureFill and FigureLine lists to hold at least one
            // entry each.
            CharSetting ChangeChar = DrawData.GraphicLayer.Char[0];
            // OUTLINE is stored on the control for this render and is replaced on every pass.
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            // Background is painted first so the figure covers it.
            if (BackGound != null)
                SETBACK(BackGound, gr, PData, RenderSize, BlinkCnt);

            //도형을 그립니다.
            FillSetting fs = DrawData.GraphicLayer.FigureFill[0];
            LineSetting ls = DrawData.GraphicLayer.FigureLine[0];
            ProjectPathData ppd = ProjectDataFuncEx.GetProjectPath(PData);

            // The pen stays null when the line setting is null, LineUse is off, or the blink check
            // fails for the current BlinkCnt; the figure is then filled with no outline.
            Pen ShapePen = null;
            if (ls != null)
            {
                if (ls.LineUse)
                {
                    // Together with the line setting, BlinkCnt decides whether the outline shows
                    // in this blink phase.
                    if (BlinkFunc.BlinkCheck(BlinkCnt, ls))
                    {
                        ShapePen = DrawClass.SETLineStyle(ls.LineColor.ToSolidColorBrush(), ls.LineThickness, ls.LineDash);
                        // A frozen pen cannot change, which makes it cheaper to render.
                        if (ShapePen.CanFreeze) ShapePen.Freeze();
                    }
                }
            }


            //반복 표출로 마우스 이동이 있는 경우 마우스가 인식되도록 제거
            if (!isOnlyDrawing)
            {
                // Geometry is built from the control's own size, not from the rect passed in, and
                // is kept for hit testing; the last argument is 0.
                MouseCheckGeo = sydetro.ixsaFen.Geometry.DrawChordShape(new Rect(0, 0, this.ShapeExRenderSize.Width, this.ShapeExRenderSize.Height), DrawData.StartAngle, DrawData.EndAngle, 0);
                // Fill and outline are drawn together from the same geometry that hit testing
                // uses.
                SETBACKFILL(MouseCheckGeo, gr, PData, fs, ShapePen, RenderSize, BlinkCnt);
            }
            else
                SETBACKFILL(sydetro.ixsaFen.Geometry.DrawChordShape(ShapeExRenderSize, DrawData.StartAngle, DrawData.EndAngle, 0), gr, PData, fs, ShapePen, RenderSize, BlinkCnt);


            //문구를 그립니다.
            //값이 있는 경우 처리
            DrawingText(ChangeChar, gr, PData, RenderSize, PROJECTDEFINE.BitmapFontInfo, null);

            // A null first background entry counts as no fill, matching the earlier null check
            // that guards SETBACK.
            if (BackGound == null || BackGound.FillMode == LibrarySolution.FillMode.None)
                IsFillIsNotSelected(true);
            else
                IsFillIsNotSelected(false);

            // Base drawing runs after the shape and text, so anything it draws lies on top.
            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }


        //팔레트 미리보기에서 오브젝트 로드시..
        //this, _DrawData, _PData, drawingContext, deptEx,  true
        public void OnRenderDrawingPreview(Canvas Parent, DrawChord _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            // Binds the model directly without Load, so no address list is built and RefreshItem's
            // callbacks are not installed here.
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            Angle = DrawData.GraphicLayer.Angle;
            // The shadow is set on the parent canvas, not on this control, because the preview
            // draws into another visual.
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
            Rect RenderSize = new Rect();

            if (!isOnlyDrawing)
                RenderSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                RenderSize = ShapeExRenderSize;

            //백 도형을 그립니다.
            FillSetting BackGound = DrawData.GraphicLayer.Background[0];
            CharSetting ChangeChar = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            if (BackGound != null)
                SETBACK(BackGound, gr, PData, RenderSize, BlinkCnt);

            //도형을 그립니다.
            FillSetting fs = DrawData.GraphicLayer.FigureFill[0];
            LineSetting ls = DrawData.GraphicLayer.FigureLine[0];
            ProjectPathData ppd = ProjectDataFuncEx.GetProjectPath(PData);

            Pen ShapePen = null;
            if (ls != null)
            {
                if (ls.LineUse)
                {
                    if (BlinkFunc.BlinkCheck(BlinkCnt, ls))
                    {
                        ShapePen = DrawClass.SETLineStyle(ls.LineColor.ToSolidColorBrush(), ls.LineThickness, ls.LineDash);
                        if (ShapePen.CanFreeze) ShapePen.Freeze();
                    }
                }
            }

            //반복 표출로 마우스 이동이 있는 경우 마우스가 인식되도록 제거
            if (!isOnlyDrawing)
            {
                MouseCheckGeo = sydetro.ixsaFen.Geometry.DrawChordShape(new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height), DrawData.StartAngle, DrawData.EndAngle, 0);
                // Unlike the live path, BlinkCnt is not passed to SETBACKFILL here.
                SETBACKFILL(MouseCheckGeo, gr, PData, fs, ShapePen, RenderSize);
            }
            else
                SETBACKFILL(sydetro.ixsaFen.Geometry.DrawChordShape(ShapeExRenderSize, DrawData.StartAngle, DrawData.EndAngle, 0), gr, PData, fs, ShapePen, RenderSize);


            //문구를 그립니다.
            //값이 있는 경우 처리
            DrawingText(ChangeChar, gr, PData, RenderSize, PROJECTDEFINE.BitmapFontInfo, null);

            // FillMode None marks the background as unfilled for the base class; any other mode
            // clears that mark.
            if (BackGound.FillMode == LibrarySolution.FillMode.None)
                IsFillIsNotSelected(true);
            else
                IsFillIsNotSelected(false);

            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }

        //마우스 위치를 체크하여 도형 위에 있으면 true, 아니면 false
        public override bool isMouseOverCheck(Point pt)
        {
            // The fill test runs only when FigureFill has a first entry that is not null; it uses
            // MouseCheckGeo from the last live render.
            if (DrawData.GraphicLayer.FigureFill.Count > 0)
            {
                FillSetting fs = DrawData.GraphicLayer.FigureFill[0];
                if (fs != null)
                {
                    // FillContains counts any point inside the closed chord region as a hit.
                    if (MouseCheckGeo.FillContains(pt))
                        return true;
                }
            }

            if (DrawData.GraphicLayer.FigureLine.Count > 0)
            {
                LineSetting ls = DrawData.GraphicLayer.FigureLine[0];
                if (ls != null)
                {
                    // The stroke test builds a pen of the line's colour and thickness; the
                    // thickness sets how far from the outline a point still counts.
                    if (MouseCheckGeo.StrokeContains(new System.Windows.Media.Pen(ls.LineColor.ToSolidColorBrush(), ls.LineThickness), pt))
                        return true;
                }
            }

            // With no fill or stroke hit, the base class decides.
            return base.isMouseOverCheck(pt);
        }
    }


    //부채꼴 그리기
    public class DrawFanEx : ShapeEx
    {
        /// <summary>
        /// Fan model; its start and end angles drive both drawing and hit-test geometry.
        /// </summary>
        public DrawFan DrawData;
        private ProjectData PData;
        public void Load(DrawFan _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            // Same binding order as the chord: address list first, then refresh.
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }
        /// <summary>
        /// Same refresh steps as the chord control, with a fan model.
        /// </summary>
        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                //호 또는 부채꼴에서 회전 값 변경 하는 경우에 -> 부채꼴과 원호 측정 모드 값 갱신을 위함
                EventArcAnglChange = delegate (double start, double end)
                {
                    // NaN leaves the angle unchanged; for example (30, NaN) sets only StartAngle
                    // to 30.
                    if (!double.IsNaN(start))
                        DrawData.StartAngle = (float)start;
                    if (!double.IsNaN(end))
                        DrawData.EndAngle = (float)end;
                    InvalidateVisual();
                };


                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                // Redraws for text only when the first Char entry exists and has UseChar set.
                RefreshTextAction = delegate (ShapeEx e)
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
                SimulationRefreshAction = delegate (ShapeEx e)
                {
                                      
                };
                // The request to redraw comes after the effect, blink and callbacks are set.
                InvalidateVisual();
            }
            base.RefreshItem();

        }
        //실시간 또는 3차 표출
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        //공용 릴레이 메서드
        GeometryGroup MouseCheckGeo = new GeometryGroup(); //마우스 체크 도형 값 저장용
        /// <summary>
        /// Same layer order as the chord, but the figure geometry is a fan built by DrawFanShape.
        /// </summary>
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect RenderSize = new Rect();

            if (!isOnlyDrawing)
                RenderSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                RenderSize = ShapeExRenderSize;

            //백 도형을 그립니다.
            FillSetting BackGound = DrawData.GraphicLayer.Background[0];
            CharSetting ChangeChar = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            if (BackGound != null)
                SETBACK(BackGound, gr, PData, RenderSize, BlinkCnt);

            //도형을 그립니다.
            FillSetting fs = DrawData.GraphicLayer.FigureFill[0];
            LineSetting ls = DrawData.GraphicLayer.FigureLine[0];
            ProjectPathData ppd = ProjectDataFuncEx.GetProjectPath(PData);

            Pen ShapePen = null;
            if (ls != null)
            {
                if (ls.LineUse)
                {
                    if (BlinkFunc.BlinkCheck(BlinkCnt, ls))
                    {
                        ShapePen = DrawClass.SETLineStyle(ls.LineColor.ToSolidColorBrush(), ls.LineThickness, ls.LineDash);
                        if (ShapePen.CanFreeze) ShapePen.Freeze();
                    }
                }
            }


            //반복 표출로 마우스 이동이 있는 경우 마우스가 인식되도록 제거
            if (!isOnlyDrawing)
            {
                // Built from the control's own size with the two trailing arguments 0, and kept
                // for hit testing.
                MouseCheckGeo = sydetro.ixsaFen.Geometry.DrawFanShape(new Rect(0, 0, this.ShapeExRenderSize.Width, this.ShapeExRenderSize.Height), DrawData.StartAngle, DrawData.EndAngle, 0 ,0);
                SETBACKFILL(MouseCheckGeo, gr, PData, fs, ShapePen, RenderSize, BlinkCnt);
            }
            else
                SETBACKFILL(sydetro.ixsaFen.Geometry.DrawFanShape(ShapeExRenderSize, DrawData.StartAngle, DrawData.EndAngle, 0, 0), gr, PData, fs, ShapePen ,RenderSize, BlinkCnt);


            //문구를 그립니다.
            //값이 있는 경우 처리
            DrawingText(ChangeChar, gr, PData, RenderSize, PROJECTDEFINE.BitmapFontInfo, null);

            // A null background counts as unfilled, the same as FillMode None.
            if (BackGound == null || BackGound.FillMode == LibrarySolution.FillMode.None)
                IsFillIsNotSelected(true);
            else
                IsFillIsNotSelected(false);

            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }



        //팔레트 미리보기에서 오브젝트 로드시..
        //this, _DrawData, _PData, drawingContext, deptEx, true
        public void OnRenderDrawingPreview(Canvas Parent, DrawFan _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            // Preview binds the model without Load, so no address list is built and no callbacks
            // are set.
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            Angle = DrawData.GraphicLayer.Angle;
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
            Rect RenderSize = new Rect();

            if (!isOnlyDrawing)
                RenderSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                RenderSize = ShapeExRenderSize;

            //백 도형을 그립니다.
            FillSetting BackGound = DrawData.GraphicLayer.Background[0];
            CharSetting ChangeChar = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            if (BackGound != null)
                SETBACK(BackGound, gr, PData, RenderSize, BlinkCnt);

            //도형을 그립니다.
            FillSetting fs = DrawData.GraphicLayer.FigureFill[0];
            LineSetting ls = DrawData.GraphicLayer.FigureLine[0];
            ProjectPathData ppd = ProjectDataFuncEx.GetProjectPath(PData);
            Pen ShapePen = null;
            if (ls != null)
            {
                if (ls.LineUse)
                {
                    if (BlinkFunc.BlinkCheck(BlinkCnt, ls))
                    {
                        ShapePen = DrawClass.SETLineStyle(ls.LineColor.ToSolidColorBrush(), ls.LineThickness, ls.LineDash);
                        if (ShapePen.CanFreeze) ShapePen.Freeze();
                    }
                }
            }

            //반복 표출로 마우스 이동이 있는 경우 마우스가 인식되도록 제거
            if (!isOnlyDrawing)
            {
                MouseCheckGeo = sydetro.ixsaFen.Geometry.DrawFanShape(new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height), DrawData.StartAngle, DrawData.EndAngle, 0, 0);
                // BlinkCnt is not passed to SETBACKFILL in the preview path.
                SETBACKFILL(MouseCheckGeo, gr, PData, fs, ShapePen, RenderSize);
            }
            else
                SETBACKFILL(sydetro.ixsaFen.Geometry.DrawFanShape(ShapeExRenderSize, DrawData.StartAngle, DrawData.EndAngle, 0, 0), gr, PData, fs, ShapePen, RenderSize);


            //문구를 그립니다.
            //값이 있는 경우 처리
            DrawingText(ChangeChar, gr, PData, RenderSize, PROJECTDEFINE.BitmapFontInfo, null);

            // Sets the unfilled mark from the background's FillMode.
            if (BackGound.FillMode == LibrarySolution.FillMode.None)
                IsFillIsNotSelected(true);
            else
                IsFillIsNotSelected(false);

            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }
        //마우스 위치를 체크하여 도형 위에 있으면 true, 아니면 false
        public override bool isMouseOverCheck(Point pt)
        {
            // Fill hit needs a first FigureFill entry that is not null, and uses the fan geometry
            // from the last live render.
            if (DrawData.GraphicLayer.FigureFill.Count > 0)
            {
                FillSetting fs = DrawData.GraphicLayer.FigureFill[0];
                if (fs != null)
                {
                    if (MouseCheckGeo.FillContains(pt))
                        return true;
                }
            }

            if (DrawData.GraphicLayer.FigureLine.Count > 0)
            {
                LineSetting ls = DrawData.GraphicLayer.FigureLine[0];
                if (ls != null)
                {
                    // Stroke hit uses a pen of the line's thickness, so the hit band around the
                    // edge widens as the line gets thicker.
                    if (MouseCheckGeo.StrokeContains(new System.Windows.Media.Pen(ls.LineColor.ToSolidColorBrush(), ls.LineThickness), pt))
                        return true;
                }
            }

            // Falls back to the base class when neither test hits.
            return base.isMouseOverCheck(pt);
        }

    }


    //타원형 눈금자
    public class DrawEllipseRulerEx : ShapeEx
    {
        /// <summary>
        /// Ruler model; RulerSetting holds the tick kinds, counts, length rates and line style.
        /// </summary>
        public DrawEllipseRuler DrawData;
        private ProjectData PData;


        /// <summary>
        /// Same Load order: store the model and project, build the address list, then refresh.
        /// </summary>
        public void Load(DrawEllipseRuler _DrawData, ProjectData _PData)
        {
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            AddressList = ObjectFunc.GetObjectAddressList(PData, DrawData);
            RefreshItem();
        }
        /// <summary>
        /// Copies layer values and installs the text callback; unlike the arc controls, no
        /// angle-change callback is set.
        /// </summary>
        public override void RefreshItem()
        {
            if (DrawData != null)
            {
                Key = DrawData.GraphicLayer.ObjectKey;
                GroupKey = DrawData.GraphicLayer.GroupID;
                Angle = DrawData.GraphicLayer.Angle;
                RefreshFunc.ObjectDefaultRefresh(this, DrawData.GraphicLayer);

                // Shadow and blink come from the layer's FigureEffects.
                Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
                ShapeExBlink = DrawData.GraphicLayer.FigureEffects.Blink;
                // A text update redraws only when the first Char entry exists and UseChar is set.
                RefreshTextAction = delegate (ShapeEx e)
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
                SimulationRefreshAction = delegate (ShapeEx e)
                {

                };
                InvalidateVisual();
            }
            base.RefreshItem();
        }
        //실시간 또는 3차 표출
        protected override void OnRender(DrawingContext gr)
        {
            OnRenderDrawing(gr, ShapeExRenderSize);
        }

        //공용 릴레이 메서드
        GeometryGroup MouseCheckGeo = new GeometryGroup(); //마우스 체크 도형 값 저장용
        /// <summary>
        /// Draws the background, then ticks or a guide circle, then text; the ruler geometry is
        /// saved only on the live path.
        /// </summary>
        public override void OnRenderDrawing(DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            Rect RenderSize = new Rect();

            if (!isOnlyDrawing)
                RenderSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                RenderSize = ShapeExRenderSize;

            //백 도형을 그립니다.
            FillSetting BackGound = DrawData.GraphicLayer.Background[0];
            CharSetting ChangeChar = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            if (BackGound != null)
                SETBACK(BackGound, gr, PData, RenderSize, BlinkCnt);

            // With a null RulerSetting no ticks and no guide circle are drawn.
            if (DrawData.RulerSetting != null)
            {
                // Ticks are drawn only when the truncated width equals the truncated height; for
                // example 100.4 by 100.9 gives 100 and 100, so ticks are drawn, while 100 by 120
                // draws the guide circle instead.
                if ((int)this.ShapeExRenderSize.Width == (int)this.ShapeExRenderSize.Height)
                {
                    // The live path draws into InternalRenderSize and keeps the returned tick
                    // geometry; the isOnlyDrawing path draws into the given rect and drops the
                    // geometry.
                    if (!isOnlyDrawing)
                        MouseCheckGeo = DrawClass.Rect_DrawRulerEllipse(InternalRenderSize, gr, DrawData.RulerSetting.RulerKinds, DrawData.RulerSetting.LineDirection, DrawData.RulerSetting.LineThickness, DrawData.RulerSetting.LineColor.ToSolidColorBrush(),
                        DrawData.RulerSetting.LargeNum, DrawData.RulerSetting.SmallNum, DrawData.RulerSetting.LengthRate, DrawData.RulerSetting.SmallLengthRate, DrawData.RulerSetting.isMiddleLine);
                    else
                        DrawClass.Rect_DrawRulerEllipse(ShapeExRenderSize, gr, DrawData.RulerSetting.RulerKinds, DrawData.RulerSetting.LineDirection, DrawData.RulerSetting.LineThickness, DrawData.RulerSetting.LineColor.ToSolidColorBrush(),
                        DrawData.RulerSetting.LargeNum, DrawData.RulerSetting.SmallNum, DrawData.RulerSetting.LengthRate, DrawData.RulerSetting.SmallLengthRate, DrawData.RulerSetting.isMiddleLine);
                }
                else
                {
                    //안내 원 그리기
                    System.Windows.Media.Pen BlinkPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.LawnGreen, 1);
                    // A dotted green one-pixel pen marks the guide ellipse, frozen before use.
                    BlinkPen.DashStyle = System.Windows.Media.DashStyles.Dot;
                    if (BlinkPen.CanFreeze) BlinkPen.Freeze();
                    // Centered ellipse with radii of half the width and half the height, so it
                    // fills the control's bounds.
                    gr.DrawEllipse(null, BlinkPen, new Point(this.ShapeExRenderSize.Width / 2, this.ShapeExRenderSize.Height / 2), (this.ShapeExRenderSize.Width) / 2, (this.ShapeExRenderSize.Height) / 2);

                }
            }

            //문구를 그립니다.
            //값이 있는 경우 처리
            DrawingText(ChangeChar, gr, PData, RenderSize, PROJECTDEFINE.BitmapFontInfo, null);

            // The background and outline settings are passed on to decide the unfilled state.
            FillNoneModeSelected(BackGound, OUTLINE);

            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }


        //팔레트 미리보기에서 오브젝트 로드시..
        //this, _DrawData, _PData, drawingContext, deptEx, true
        public void OnRenderDrawingPreview(Canvas Parent, DrawEllipseRuler _DrawData, ProjectData _PData, DrawingContext gr, Rect ShapeExRenderSize, bool isOnlyDrawing = false)
        {
            // Binds the model without Load, so RefreshItem and the address list are skipped.
            ObjectData = DrawData = _DrawData;
            PData = _PData;
            Angle = DrawData.GraphicLayer.Angle;
            Parent.Effect = DrawClass.SETShadowEffect(DrawData.GraphicLayer.FigureEffects, 0);
            Rect RenderSize = new Rect();

            if (!isOnlyDrawing)
                RenderSize = new Rect(0, 0, ShapeExRenderSize.Width, ShapeExRenderSize.Height);
            else
                RenderSize = ShapeExRenderSize;

            //백 도형을 그립니다.
            FillSetting BackGound = DrawData.GraphicLayer.Background[0];
            CharSetting ChangeChar = DrawData.GraphicLayer.Char[0];
            OUTLINE = DrawData.GraphicLayer.OutLine[0];
            if (BackGound != null)
                SETBACK(BackGound, gr, PData, RenderSize, BlinkCnt);

            // The same null check and square test apply in the preview.
            if (DrawData.RulerSetting != null)
            {
                if ((int)this.ShapeExRenderSize.Width == (int)this.ShapeExRenderSize.Height)
                {
                    // In the preview's live branch MouseCheckGeo is replaced as well, so a preview
                    // render also changes the geometry used for hit testing.
                    if (!isOnlyDrawing)
                        MouseCheckGeo = DrawClass.Rect_DrawRulerEllipse(InternalRenderSize, gr, DrawData.RulerSetting.RulerKinds, DrawData.RulerSetting.LineDirection, DrawData.RulerSetting.LineThickness, DrawData.RulerSetting.LineColor.ToSolidColorBrush(),
               DrawData.RulerSetting.LargeNum, DrawData.RulerSetting.SmallNum, DrawData.RulerSetting.LengthRate, DrawData.RulerSetting.SmallLengthRate, DrawData.RulerSetting.isMiddleLine);
                    else
                        DrawClass.Rect_DrawRulerEllipse(ShapeExRenderSize, gr, DrawData.RulerSetting.RulerKinds, DrawData.RulerSetting.LineDirection, DrawData.RulerSetting.LineThickness, DrawData.RulerSetting.LineColor.ToSolidColorBrush(),
               DrawData.RulerSetting.LargeNum, DrawData.RulerSetting.SmallNum, DrawData.RulerSetting.LengthRate, DrawData.RulerSetting.SmallLengthRate, DrawData.RulerSetting.isMiddleLine);
                }
                else
                {
                    //안내 원 그리기
                    System.Windows.Media.Pen BlinkPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.LawnGreen, 1);
                    BlinkPen.DashStyle = System.Windows.Media.DashStyles.Dot;
                    if (BlinkPen.CanFreeze) BlinkPen.Freeze();
                    gr.DrawEllipse(null, BlinkPen, new Point(this.ShapeExRenderSize.Width / 2, this.ShapeExRenderSize.Height / 2), (this.ShapeExRenderSize.Width) / 2, (this.ShapeExRenderSize.Height) / 2);

                }
            }


            //문구를 그립니다.
            //값이 있는 경우 처리
            DrawingText(ChangeChar, gr, PData, RenderSize, PROJECTDEFINE.BitmapFontInfo, null);

            FillNoneModeSelected(BackGound, OUTLINE);

            base.OnRenderDrawing(gr, ShapeExRenderSize, isOnlyDrawing);
        }

        /// <summary>
        /// Only the tick strokes are hit-tested, using the ruler line thickness. The space between
        /// ticks and the circle interior never count as a hit. A null RulerSetting gives no tick
        /// hit, as rendering also tolerates null.
        /// </summary>
        public override bool isMouseOverCheck(Point pt)
        {
            // Before any square live render, MouseCheckGeo is the empty GeometryGroup from the
            // field initializer and holds no point.
            if (DrawData.RulerSetting != null && MouseCheckGeo.StrokeContains(new System.Windows.Media.Pen(System.Windows.Media.Brushes.Blue, DrawData.RulerSetting.LineThickness), pt))
                return true;

            return base.isMouseOverCheck(pt);
        }

    }
}
