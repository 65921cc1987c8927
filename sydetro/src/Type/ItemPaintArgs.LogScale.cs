/*
 * Maps values onto logarithmic 3D graph axes and draws the matching rulers, grid lines, decade
 * labels and rotated 3D text, through GDI+ when `g` is set and through the WPF drawing context
 * `gr` otherwise. `SetLog` first turns a data range into exponent bounds and slot counts on a
 * `LogInfo`. `VirtLog` then maps a value to an axis coordinate from those fields, and
 * `VirtTransLog` maps a coordinate back to a value. `CoreDrawLogRuller`,
 * `CoreDrawLogPlaneGridLine` and `DrawLogNumberText` place ticks, grid lines and labels from the
 * same fields, using `VirtLog` and `VirtVec`. So `SetLog` must run on a `LogInfo` before any of
 * these read it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        #region 텍스트 그리기
        /// <summary>
        /// 3차원 공간의 지점에 알맞는 문자열을 그리기
        /// </summary>
        /// <param name="Text">문자열</param>
        /// <param name="Point">3차원 좌표위치</param>
        /// <param name="Info">텍스트 정보</param>
        /// <param name="Offset">오프셋값</param>
        public void Draw3DText(string Text, Graph3DVector Point, RullerTextInfo3D Info, float Offset)
        {
            // No text is drawn when there is no info, when display is switched off, or when the
            // font size is exactly zero.
            if (Info == null) return;
            if (Info.isTextShow == false) return;
            if (Info.FontSize == 0) return;

            // The measured size sf is used twice: for the alignment shifts, and to centre the text
            // box on the anchor when it is drawn.
            System.Drawing.Font NewFont = new System.Drawing.Font(Info.FontName, Info.FontSize, System.Drawing.FontStyle.Regular, GraphicsUnit.Point);
            System.Drawing.SizeF sf = MeasureString(Text, NewFont, null);
            // The anchor is moved back along the text direction axis by the info's own offset plus
            // the caller's. For example, FontOffset 50, Offset 0 and FontDirect X reduce Point.X
            // by 50.
            float offsetdelta = Info.FontOffset + Offset;
            float xdelta = 0, ydelta = 0;
            // The text is later drawn with its box centred on the anchor plus these deltas. So
            // Right gives x = -w/2 - w/2 = -w, putting the right edge on the anchor, and Left
            // gives x = 0, putting the left edge there.
            switch (Info.XAlign)
            {
                case Graph3DTextXAlignments3D.Center: break;
                case Graph3DTextXAlignments3D.Right: xdelta = -1 * (sf.Width / 2); break;
                case Graph3DTextXAlignments3D.Left: xdelta = 1 * (sf.Width / 2); break;
            }

            // The vertical shift works the same way: Bottom gives y = -h, so the box ends at the
            // anchor, and Top gives y = 0, so it starts there.
            switch (Info.YAlign)
            {
                case Graph3DTextYAlignments3D.Center: break;
                case Graph3DTextYAlignments3D.Bottom: ydelta = -1 * (sf.Height / 2); break;
                case Graph3DTextYAlignments3D.Top: ydelta = 1 * (sf.Height / 2); break;
            }

            // P2 is the screen horizontal reference; P1 becomes the on-screen direction of the
            // chosen axis.
            float RotateAngle = 0;
            Graph3DVector P1 = new Graph3DVector(0, 0, 0);
            Graph3DVector P2 = new Graph3DVector(1, 0, 0);
            float angle = 0;
            System.Drawing.PointF DrawPos;

            // The chosen coordinate of Point is shifted, then P1 is the projected unit vector of
            // that axis minus the projected origin. For any other FontDirect value, P1 stays zero
            // and the text is not rotated by direction.
            switch (Info.FontDirect)
            {
                case Graph3DAxies.X:
                    Point.X = Point.X - offsetdelta;
                    System.Drawing.PointF Axies3DOTrans = Vector3TransPointF(new Graph3DVector(0, 0, 0));
                    System.Drawing.PointF Axies3DXTrans = Vector3TransPointF(new Graph3DVector(1, 0, 0));
                    P1.X = Axies3DXTrans.X - Axies3DOTrans.X; P1.Y = Axies3DXTrans.Y - Axies3DOTrans.Y;
                    break;
                case Graph3DAxies.Y:
                    Point.Y = Point.Y - offsetdelta;
                    System.Drawing.PointF Axies3DOTrans2 = Vector3TransPointF(new Graph3DVector(0, 0, 0));
                    System.Drawing.PointF Axies3DYTrans = Vector3TransPointF(new Graph3DVector(0, 1, 0));
                    P1.X = Axies3DYTrans.X - Axies3DOTrans2.X; P1.Y = Axies3DYTrans.Y - Axies3DOTrans2.Y;
                    break;
                case Graph3DAxies.Z:
                    Point.Z = Point.Z - offsetdelta;
                    System.Drawing.PointF Axies3DOTrans3 = Vector3TransPointF(new Graph3DVector(0, 0, 0));
                    System.Drawing.PointF Axies3DZTrans = Vector3TransPointF(new Graph3DVector(0, 0, 1));
                    P1.X = Axies3DZTrans.X - Axies3DOTrans3.X; P1.Y = Axies3DZTrans.Y - Axies3DOTrans3.Y;
                    break;
            }

            // A zero P1 occurs when the axis projects onto a single screen point; the angle then
            // stays 0 instead of being computed from a zero-length vector.
            if (!P1.Equals(new Graph3DVector(0, 0, 0)))
                angle = (float)Graph3DVector.Angle(P1, P2);
            // The angle alone does not tell which side of the horizontal P1 lies on, so a negative
            // P1.Y replaces it with 2π minus itself. For example, π/3 (60°) becomes 5π/3 (300°).
            if (P1.Y < 0)
                angle += 2 * (float)(Math.PI - angle);
            // Radians are converted to degrees for the transforms, and the configured FontAngle is
            // added on top.
            RotateAngle = angle * 180 / (float)Math.PI;
            RotateAngle += Info.FontAngle;

            // This keeps text from being drawn upside down. For example, 120° becomes -60°, and
            // the shifts are negated so the aligned edge stays on the same side of the anchor
            // after the half turn. Exactly 90° is not flipped; exactly 270° is.
            if (RotateAngle > 90 && RotateAngle <= 270)
            {
                RotateAngle -= 180;
                xdelta = -xdelta;
                ydelta = -ydelta;
            }
            // The anchor is projected to 2D, then AddPointAndZoomSize applies gData to get the
            // final drawing position.
            DrawPos = Vector3TransPointF(Point);
            System.Windows.Point DrawPos2 = AddPointAndZoomSize(new System.Windows.Point(DrawPos.X, DrawPos.Y), gData);

            if (g != null)
            {
                // The render state is set before the transforms and restored after them.
                // Translating first and then rotating makes the rotation pivot on the anchor, and
                // ResetTransform stops the rotation from leaking into later GDI+ drawing.
                Var.RenderTempData(g);
                Var.RenderOption(g, RenderTypes.QualityDrawing);
                g.TranslateTransform((float)DrawPos2.X, (float)DrawPos2.Y);
                g.RotateTransform(RotateAngle);
                g.DrawString(Text, NewFont, Info.FontColor, new PointF(xdelta - (sf.Width / 2), ydelta - (sf.Height / 2)));
                g.ResetTransform();
                Var.RenderTempResetData(g);
            }
            else
            {
                #region 컨테이너 내부에 있는패스를 Zoom, Rotation
                // The group applies its children in order: the translate carries the origin to
                // DrawPos2, and the rotation about DrawPos2 then leaves the anchor fixed, which
                // matches the GDI+ path.
                System.Windows.Media.TranslateTransform ZoomTransform = new System.Windows.Media.TranslateTransform(DrawPos2.X, DrawPos2.Y);
                System.Windows.Media.RotateTransform RotateTransform = new System.Windows.Media.RotateTransform(RotateAngle, DrawPos2.X, DrawPos2.Y);
                System.Windows.Media.TransformGroup group = new System.Windows.Media.TransformGroup();
                group.Children.Add(ZoomTransform);
                group.Children.Add(RotateTransform);
                gr.PushTransform(group);
                #endregion

                // Text containing CRLF goes through the multi-line routine, centred horizontally.
                // Single-line text is converted to a glyph run and drawn at the same offset.
                if (Text.Contains("\r\n"))
                {
                    CoreMultiLinWPF(Text, Info.FontColor, NewFont, new System.Windows.Point(xdelta - (sf.Width / 2), ydelta - (sf.Height / 2)), BD_HAlign.Center);
                }
                else
                {
                    GlyphRunExtendInfo GlyphInfo = TransGDiFont(Text, NewFont);
                    ExtensionDrawingContext.DrawText(gr, GlyphInfo, ExtensionDrawing.ToMediaBrush(Info.FontColor), new System.Windows.Point(xdelta - (sf.Width / 2), ydelta - (sf.Height / 2)), false);
                }
                // This undoes the PushTransform above, so later WPF drawing is not rotated.
                gr.Pop();
            }
        }
        #endregion
        /// <summary>
        /// 선체 모서리 그리기
        /// </summary>
        /// <param name="Color">색상</param>
        private void DrawEdge(System.Drawing.Brush Color)
        {
            // The six segments form one closed loop, (XMax,Ymin,Zmin) to (XMax,Ymin,ZMax) to
            // (Xmin,Ymin,ZMax) to (Xmin,YMax,ZMax) to (Xmin,YMax,Zmin) to (XMax,YMax,Zmin) and
            // back. This passes through six box corners and skips (Xmin,Ymin,Zmin) and
            // (XMax,YMax,ZMax).
            DrawLine3D(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin), new Graph3DVector(VirtXMax, VirtYmin, VirtZMax), Color);
            DrawLine3D(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax), new Graph3DVector(VirtXMax, VirtYmin, VirtZMax), Color);

            DrawLine3D(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax), new Graph3DVector(VirtXmin, VirtYMax, VirtZMax), Color);
            DrawLine3D(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin), new Graph3DVector(VirtXmin, VirtYMax, VirtZMax), Color);

            DrawLine3D(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin), new Graph3DVector(VirtXMax, VirtYMax, VirtZmin), Color);
            DrawLine3D(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin), new Graph3DVector(VirtXMax, VirtYMax, VirtZmin), Color);
        }

        /// <summary>
        /// Fills CurLogInfo in place with the scale kind, integer exponent bounds and slot counts.
        /// SmallLog and LargeLog are powers of ten for positive values; the Negativ fields hold
        /// negated exponents of negative magnitudes. A LogType not listed in the switch leaves
        /// those fields unchanged.
        /// </summary>
        public void SetLog(LogInfo CurLogInfo, float Min, float Max, bool isReverse)
        {
            CurLogInfo.LogType = GetScaleRange(Min, Max);
            CurLogInfo.isReverse = isReverse;
            switch (CurLogInfo.LogType)
            {
                // Bounds are rounded outward to whole decades. For example, Min 3 and Max 2000
                // give SmallLog 0 and LargeLog 4, so four decades span 1 to 10000 and TotCount is
                // 4.
                case Graph3DLogScaleRange.PTP:
                    CurLogInfo.LargeLog = (int)Math.Ceiling(Math.Log10(Max));
                    CurLogInfo.SmallLog = (int)Math.Floor(Math.Log10(Min));
                    CurLogInfo.LogCount = CurLogInfo.LargeLog - CurLogInfo.SmallLog;
                    CurLogInfo.TotCount = CurLogInfo.LogCount;
                    break;
                case Graph3DLogScaleRange.ZTP:
                    #region Zero To Plus
                    // A fixed DefLogCount decades are counted down from the top, plus one extra
                    // slot for zero. With Max 500 and DefLogCount 3: LargeLog 3, SmallLog 0,
                    // TotCount 4.
                    CurLogInfo.LargeLog = (int)Math.Ceiling(Math.Log10(Max));
                    CurLogInfo.LogCount = CurLogInfo.DefLogCount;

                    CurLogInfo.SmallLog = CurLogInfo.LargeLog - CurLogInfo.LogCount;

                    CurLogInfo.TotCount = CurLogInfo.LogCount + 1;
                    #endregion
                    break;
                case Graph3DLogScaleRange.MTP:
                    // Each side gets DefLogCount decades plus one zero slot. With Min -50, Max 500
                    // and DefLogCount 3: LargeLog 3, SmallLog 0, NegativSmallLog -2 (from log10 50
                    // = 1.7, ceiled to 2), NegativLargeLog 1, and TotCount 3 + 3 + 2 = 8.
                    CurLogInfo.LargeLog = (int)Math.Ceiling(Math.Log10(Max));
                    CurLogInfo.NegativSmallLog = -1 * (int)Math.Ceiling(Math.Log10(Math.Abs(Min)));
                    CurLogInfo.LogCount = CurLogInfo.DefLogCount;
                    CurLogInfo.NegativLogCount = CurLogInfo.DefLogCount;
                    CurLogInfo.SmallLog = CurLogInfo.LargeLog - CurLogInfo.LogCount;
                    CurLogInfo.NegativLargeLog = CurLogInfo.NegativSmallLog + CurLogInfo.NegativLogCount;

                    CurLogInfo.TotCount = CurLogInfo.LogCount + CurLogInfo.NegativLogCount + 2;
                    break;
                case Graph3DLogScaleRange.MTZ:
                    // Only the negative side is built, with DefLogCount decades plus one zero
                    // slot, so TotCount is DefLogCount + 1.
                    CurLogInfo.NegativSmallLog = -1 * (int)Math.Ceiling(Math.Log10(Math.Abs(Min)));
                    CurLogInfo.NegativLogCount = CurLogInfo.DefLogCount;
                    CurLogInfo.NegativLargeLog = CurLogInfo.NegativSmallLog + CurLogInfo.NegativLogCount;
                    CurLogInfo.TotCount = CurLogInfo.NegativLogCount + 1;
                    break;
                case Graph3DLogScaleRange.MTM:
                    // Both ends are negative, and the decades between them are counted. Min -5000
                    // and Max -20 give NegativSmallLog -4 (ceil 3.7) and NegativLargeLog -1 (floor
                    // 1.3), so three decades and TotCount 3.
                    CurLogInfo.NegativLargeLog = -1 * (int)Math.Floor(Math.Log10(Math.Abs(Max)));
                    CurLogInfo.NegativSmallLog = -1 * (int)Math.Ceiling(Math.Log10(Math.Abs(Min)));
                    CurLogInfo.NegativLogCount = CurLogInfo.NegativLargeLog - CurLogInfo.NegativSmallLog;

                    CurLogInfo.TotCount = CurLogInfo.NegativLogCount;
                    break;
            }
        }
        #region 로그 눈금 그리기
        public void DrawLogRuller(LogInfo LogData, bool isReverse, float FontSize = 10, bool isShift = false, bool FirstDraw = true)
        {
            // The arguments pass straight to the core method, with FontSize moved to the end.
            CoreDrawLogRuller(LogData, isReverse, isShift, FirstDraw, FontSize);
        }
        private void CoreDrawLogRuller(LogInfo Linfo, bool isReverse, bool isShift, bool FirstDraw, float FontSize = 10)
        {
            List<float> Values = new List<float>();

            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.PTP:
                case Graph3DLogScaleRange.ZTP:
                    for (int i = Linfo.SmallLog; i < Linfo.LargeLog; i++)
                    {
                        for (int j = 2; j < 10; j++)
                        {
                            float Val = (float)(j * Math.Pow(10, i));
                            Values.Add(VirtLog(Val, Linfo));
                        }
                    }
                    break;
                case Graph3DLogScaleRange.MTP:
                    for (int i = Linfo.SmallLog; i < Linfo.LargeLog; i++)
                    {
                        for (int j = 2; j < 10; j++)
                        {
                            float Val = (float)(j * Math.Pow(10, i));
                            Values.Add(VirtLog(Val, Linfo));
                        }
                    }

                    for (int i = -Linfo.NegativLargeLog; i < -Linfo.NegativSmallLog; i++)
                    {
                        for (int j = 2; j < 10; j++)
                        {
                            float Val = -(float)(j * Math.Pow(10, i));
                            Values.Add(VirtLog(Val, Linfo));
                        }
                    }
                    break;
                case Graph3DLogScaleRange.MTZ:
                case Graph3DLogScaleRange.MTM:
                    for (int i = -Linfo.NegativLargeLog; i < -Linfo.NegativSmallLog; i++)
                    {
                        for (int j = 2; j < 10; j++)
                        {
                            float Val = -(float)(j * Math.Pow(10, i));
                            Values.Add(VirtLog(Val, Linfo));
                        }
                    }
                    break;
            }

            RullerDrawInfo3D NewInfo = new RullerDrawInfo3D();
            NewInfo.RullerType = Linfo.Axies;
            NewInfo.LargeRuller.RullerShow = true;
            // There is one major tick per slot boundary, so TotCount slots need TotCount + 1
            // ticks. For example, four decades get five ticks. The small ticks are configured but
            // hidden.
            NewInfo.LargeRuller.RullerCount = Linfo.TotCount + 1;
            NewInfo.LargeRuller.RullerType = Linfo.Axies;
            NewInfo.LargeRuller.RullerLen = 10;
            NewInfo.LargeRuller.RullerDirect1 = Graph3DRullerDirects.PLUS;
            NewInfo.LargeRuller.RullerDirect2 = Graph3DRullerDirects.None;
            NewInfo.LargeRuller.RullerColor = Brushes.Red;

            NewInfo.SmallRuller.RullerShow = false;
            NewInfo.SmallRuller.RullerLen = 4;
            NewInfo.SmallRuller.RullerColor = Brushes.Red;
            NewInfo.SmallRuller.RullerDirect1 = Graph3DRullerDirects.MINUS;
            NewInfo.SmallRuller.RullerDirect2 = Graph3DRullerDirects.None;

            NewInfo.SmallRuller.TextInfo.FontSize = FontSize;
            // The ±50 label offset follows isShift, the same flag that moves number labels to the
            // far edge in VirtVec.
            if (isShift)
                NewInfo.LargeRuller.TextInfo.FontOffset = -1 * 50;
            else
                NewInfo.LargeRuller.TextInfo.FontOffset = 1 * 50;

            // The ruler runs from the origin along the log axis, over that axis's full length.
            switch (Linfo.Axies)
            {
                case Graph3DAxies.X:
                    DrawAxisRuller(new Graph3DVector(0, 0, 0), new Graph3DVector(DeltaX, 0, 0), NewInfo, Linfo.Axies);
                    NewInfo.LargeRuller.TextInfo.FontDirect = Graph3DAxies.Z;
                    break;
                case Graph3DAxies.Y:
                    DrawAxisRuller(new Graph3DVector(0, 0, 0), new Graph3DVector(0, DeltaY, 0), NewInfo, Linfo.Axies);
                    NewInfo.LargeRuller.TextInfo.FontDirect = Graph3DAxies.Z;
                    break;
                case Graph3DAxies.Z:
                    DrawAxisRuller(new Graph3DVector(0, 0, 0), new Graph3DVector(0, 0, DeltaZ), NewInfo, Linfo.Axies);
                    NewInfo.LargeRuller.TextInfo.FontDirect = Graph3DAxies.X;
                    break;
            }
        }
        #endregion
        #region 로그 평면 눈금선 그리기
        public void DrawLogPlaneGridLine(LogInfo LogData)
        {
            // Only forwards to the core method.
            CoreDrawLogPlaneGridLine(LogData);
        }
        private void CoreDrawLogPlaneGridLine(LogInfo Linfo)
        {
            // Two plane grids are drawn, each pairing the log axis with one of the other two axes.
            // They draw only major lines, one per slot boundary, and no minor lines.
            AxisPlaneRuller First = new AxisPlaneRuller();
            AxisPlaneRuller Second = new AxisPlaneRuller();
            First.LargeRullerCount = Linfo.TotCount + 1;
            Second.LargeRullerCount = Linfo.TotCount + 1;
            First.SmallRullerCount = 0;
            Second.SmallRullerCount = 0;
            switch (Linfo.Axies)
            {
                case Graph3DAxies.X:
                    First.RullerType = Graph3DRullerTypes.XtY; Second.RullerType = Graph3DRullerTypes.XtZ;
                    break;
                case Graph3DAxies.Y:
                    First.RullerType = Graph3DRullerTypes.YtX; Second.RullerType = Graph3DRullerTypes.YtZ;
                    break;
                case Graph3DAxies.Z:
                    First.RullerType = Graph3DRullerTypes.ZtX; Second.RullerType = Graph3DRullerTypes.ZtY;
                    break;
            }
            DrawPlaneGridLine(First);
            DrawPlaneGridLine(Second);

            // Minor grid positions are 2 to 9 times each power of ten, passed through VirtLog.
            // With SmallLog 0 and LargeLog 2 this gives 16 values: 2 to 9 and 20 to 90.
            List<float> Values = new List<float>();

            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.PTP:
                case Graph3DLogScaleRange.ZTP:
                    for (int i = Linfo.SmallLog; i < Linfo.LargeLog; i++)
                    {
                        for (int j = 2; j < 10; j++)
                        {
                            float Val = (float)(j * Math.Pow(10, i));
                            Values.Add(VirtLog(Val, Linfo));
                        }
                    }
                    break;
                case Graph3DLogScaleRange.MTP:
                    for (int i = Linfo.SmallLog; i < Linfo.LargeLog; i++)
                    {
                        for (int j = 2; j < 10; j++)
                        {
                            float Val = (float)(j * Math.Pow(10, i));
                            Values.Add(VirtLog(Val, Linfo));
                        }
                    }

                    // The exponent runs from -NegativLargeLog up to, but not including,
                    // -NegativSmallLog. With NegativSmallLog -2 and NegativLargeLog 1, i is -1, 0
                    // and 1, giving -0.2 to -0.9, -2 to -9 and -20 to -90.
                    for (int i = -Linfo.NegativLargeLog; i < -Linfo.NegativSmallLog; i++)
                    {
                        for (int j = 2; j < 10; j++)
                        {
                            float Val = -(float)(j * Math.Pow(10, i));
                            Values.Add(VirtLog(Val, Linfo));
                        }
                    }
                    break;
                case Graph3DLogScaleRange.MTZ:
                case Graph3DLogScaleRange.MTM:
                    for (int i = -Linfo.NegativLargeLog; i < -Linfo.NegativSmallLog; i++)
                    {
                        for (int j = 2; j < 10; j++)
                        {
                            float Val = -(float)(j * Math.Pow(10, i));
                            Values.Add(VirtLog(Val, Linfo));
                        }
                    }
                    break;
            }

            // Lines are drawn at these axis positions on the planes of the log axis.
            DrawPlaneGridLog(Values, Linfo.Axies);
        }
        #endregion
        /// <summary>
        /// Places one label per power of ten and returns value and position pairs in drawing order.
        /// With isDrawing false, positions are only computed. FirstNumberTextDraw false drops the
        /// lowest label, and TextFormat is the float format string. The same NewInfo text settings
        /// are used for every label.
        /// </summary>
        public List<ValueAndPoint> DrawLogNumberText(RullerTextInfo3D Textinfo, LogInfo Linfo, bool isReverse, bool isAxisShift, bool FirstNumberTextDraw, bool isDrawing = true,string TextFormat="")
        {
            List<ValueAndPoint> Values = new List<ValueAndPoint>();
            Graph3DVector StartPos = new Graph3DVector(0, 0, 0);
            RullerInfo3D NewInfo = new RullerInfo3D();
            NewInfo.TextInfo = Textinfo;

            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.PTP:
                    // With SmallLog 0 and LargeLog 4, the labels are 1, 10, 100, 1000 and 10000;
                    // with the first skipped, they are 10 to 10000.
                    int UpCount = Linfo.SmallLog; if (!FirstNumberTextDraw) UpCount += 1;
                    for (int i = UpCount; i <= Linfo.LargeLog; i++)
                    {
                        float Val = (float)Math.Pow(10, i);
                        Graph3DVector Vec = VirtVec(Val, Linfo, isAxisShift) + StartPos;
                        if (isDrawing)
                            DrawRullerText(Val.ToString(TextFormat), Vec, NewInfo);
                        ValueAndPoint NewVal = new ValueAndPoint();
                        NewVal.Value = Val;
                        NewVal.Pos = Vec;
                        Values.Add(NewVal);
                    }
                    break;
                case Graph3DLogScaleRange.ZTP:
                    // Every decade is labelled here, and FirstNumberTextDraw instead decides
                    // whether a zero label is added after them.
                    for (int i = Linfo.SmallLog; i <= Linfo.LargeLog; i++)
                    {
                        float Val = (float)Math.Pow(10, i);
                        Graph3DVector Vec = VirtVec(Val, Linfo, isAxisShift) + StartPos;
                        if (isDrawing)
                            DrawRullerText(Val.ToString(TextFormat), Vec, NewInfo);
                        ValueAndPoint NewVal = new ValueAndPoint();
                        NewVal.Value = Val;
                        NewVal.Pos = Vec;
                        Values.Add(NewVal);
                    }

                    if (FirstNumberTextDraw)
                    {
                        float Val = 0;
                        Graph3DVector Vec = VirtVec(Val, Linfo, isAxisShift) + StartPos;
                        if (isDrawing)
                            DrawRullerText(Val.ToString(TextFormat), Vec, NewInfo);
                        ValueAndPoint NewVal = new ValueAndPoint();
                        NewVal.Value = Val;
                        NewVal.Pos = Vec;
                        Values.Add(NewVal);
                    }
                    break;
                case Graph3DLogScaleRange.MTP:
                    // The positive labels work as in the positive-only case, including skipping
                    // the lowest.
                    UpCount = Linfo.SmallLog; if (!FirstNumberTextDraw) UpCount += 1;
                    for (int i = UpCount; i <= Linfo.LargeLog; i++)
                    {
                        float Val = (float)Math.Pow(10, i);
                        Graph3DVector Vec = VirtVec(Val, Linfo, isAxisShift) + StartPos;
                        if (isDrawing)
                            DrawRullerText(Val.ToString(TextFormat), Vec, NewInfo);

                        ValueAndPoint NewVal = new ValueAndPoint();
                        NewVal.Value = Val;
                        NewVal.Pos = Vec;
                        Values.Add(NewVal);
                    }

                    // The zero label is drawn as the literal "0" and gets no entry in the returned
                    // list.
                    if (isDrawing)
                        DrawRullerText("0", VirtVec(0, Linfo, isAxisShift) + StartPos, NewInfo);
                    // The negative labels are -10^i over the same exponent range as the grid.
                    // NegativSmallLog -2 and NegativLargeLog 1 give -0.1, -1 and -10.
                    for (int i = -Linfo.NegativLargeLog; i < -Linfo.NegativSmallLog; i++)
                    {
                        float Val = -(float)Math.Pow(10, i);
                        Graph3DVector Vec = VirtVec(Val, Linfo, isAxisShift) + StartPos;
                        if (isDrawing)
                            DrawRullerText(Val.ToString(TextFormat), Vec, NewInfo);
                        ValueAndPoint NewVal = new ValueAndPoint();
                        NewVal.Value = Val;
                        NewVal.Pos = Vec;
                        Values.Add(NewVal);
                    }
                    break;
                case Graph3DLogScaleRange.MTZ:
                    // Zero is always labelled and returned first; FirstNumberTextDraw only drops
                    // the lowest negative exponent from the loop below.
                    float Value = 0;
                    Graph3DVector Vec2 = VirtVec(Value, Linfo, isAxisShift) + StartPos;
                    if (isDrawing)
                        DrawRullerText(Value.ToString(TextFormat), Vec2, NewInfo);
                    ValueAndPoint NewVal2 = new ValueAndPoint();
                    NewVal2.Value = Value;
                    NewVal2.Pos = Vec2;
                    Values.Add(NewVal2);

                    UpCount = -Linfo.NegativLargeLog; if (!FirstNumberTextDraw) UpCount += 1;
                    for (int i = UpCount; i < -Linfo.NegativSmallLog; i++)
                    {
                        Value = -(float)Math.Pow(10, i);
                        Vec2 = VirtVec(Value, Linfo, isAxisShift) + StartPos;
                        if (isDrawing)
                            DrawRullerText(Value.ToString(TextFormat), Vec2, NewInfo);
                        NewVal2 = new ValueAndPoint();
                        NewVal2.Value = Value;
                        NewVal2.Pos = Vec2;
                        Values.Add(NewVal2);
                    }
                    break;
                case Graph3DLogScaleRange.MTM:
                    // Only negative decades are labelled, and there is no zero label.
                    UpCount = -Linfo.NegativLargeLog; if (!FirstNumberTextDraw) UpCount += 1;
                    for (int i = UpCount; i < -Linfo.NegativSmallLog; i++)
                    {
                        float Val = -(float)Math.Pow(10, i);
                        Graph3DVector Vec = VirtVec(Val, Linfo, isAxisShift) + StartPos;
                        if (isDrawing)
                            DrawRullerText(Val.ToString(TextFormat), Vec, NewInfo);
                        ValueAndPoint NewVal = new ValueAndPoint();
                        NewVal.Value = Val;
                        NewVal.Pos = Vec;
                        Values.Add(NewVal);
                    }
                    break;
            }
            return Values;
        }
        #region 로그 값 계산
        /// <summary>
        /// Maps a data value to a coordinate on the log axis. The clamped cases put the axis ends
        /// at -Length/2 and +Length/2, and isReverse mirrors the result about the centre.
        /// </summary>
        public float VirtLog(float Data, LogInfo Linfo)
        {
            float Value = 0;
            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.PTP:
                    // Log10 of the value is placed between SmallLog and LargeLog.
                    Value = ValueTransPointF((float)Math.Log10(Data), Linfo.Axies, Linfo.SmallLog, Linfo.LargeLog);
                    break;
                case Graph3DLogScaleRange.ZTP:
                    // The lower bound SmallLog - 1 adds one decade below the scale for zero, and
                    // zero sits at -Length/2. With SmallLog 0 and LargeLog 3 the range is -1 to 3,
                    // so the value 1 (log 0) lands a quarter of the way along.
                    if (Data == 0)
                        Value = -1 * Lengths(Linfo.Axies) / 2;
                    else
                    {
                        float Vals = (float)Math.Log10(Data);
                        if (Vals < Linfo.SmallLog - 1)
                            Value = -1 * Lengths(Linfo.Axies) / 2;
                        else
                        {
                            Value = ValueTransPointF(Vals, Linfo.Axies,
                                Linfo.SmallLog - 1, Linfo.LargeLog);
                        }
                    }
                    break;
                case Graph3DLogScaleRange.MTP:
                    // Zero sits NegativLogCount + 1 slots from the low end. With DefLogCount 3,
                    // TotCount is 8, so Center = -L/2 + L·4/8 = 0.
                    float Center = -1 * Lengths(Linfo.Axies) / 2 + Lengths(Linfo.Axies) * (Linfo.NegativLogCount + 1) / Linfo.TotCount;
                    if (Data == 0)
                    {
                        Value = Center;
                    }
                    else if (Data > 0)
                    {
                        float Vals = (float)Math.Log10(Data);
                        if (Vals < Linfo.SmallLog - 1)
                            Value = Center;
                        else
                        {
                            // The bounds span TotCount slots, so log SmallLog - 1 lands exactly on
                            // Center, and smaller positive values are pinned there.
                            Value = ValueTransPointF(Vals, Linfo.Axies, Linfo.SmallLog - 2 - Linfo.NegativLogCount, Linfo.LargeLog);
                        }
                    }
                    else
                    {
                        // Vals is the negated log of the magnitude, so -100 gives -2. The bounds
                        // again span TotCount, so NegativLargeLog + 1 lands on Center, and smaller
                        // magnitudes are pinned there.
                        float Vals = -1 * (float)Math.Log10(-Data);
                        if (Vals > Linfo.NegativLargeLog + 1)
                            Value = Center;
                        else
                        {
                            Value = ValueTransPointF(Vals, Linfo.Axies, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 2 + Linfo.LogCount);
                        }
                    }
                    break;
                case Graph3DLogScaleRange.MTZ:
                    // Zero and magnitudes below the scale sit at the +Length/2 end. The bounds
                    // NegativSmallLog to NegativLargeLog + 1 span the TotCount slots.
                    if (Data == 0)
                        Value = Lengths(Linfo.Axies) / 2;
                    else
                    {
                        float Vals = -1 * (float)Math.Log10(-Data);
                        if (Vals > Linfo.NegativLargeLog + 1)
                            Value = Lengths(Linfo.Axies) / 2;
                        else
                        {
                            Value = ValueTransPointF(Vals, Linfo.Axies,
                                Linfo.NegativSmallLog, Linfo.NegativLargeLog + 1);
                        }
                    }
                    break;
                case Graph3DLogScaleRange.MTM:
                    // Both ends are negative, so there is no zero or clamping case.
                    Value = ValueTransPointF(-1 * (float)Math.Log10(-Data), Linfo.Axies,
                        Linfo.NegativSmallLog, Linfo.NegativLargeLog);
                    break;
            }

            // Negation mirrors the coordinate about the axis centre.
            if (Linfo.isReverse) Value = -Value;
            return Value;
        }
        /// <summary>
        /// This is the inverse of VirtLog: PointTransValueF turns an axis coordinate back into an
        /// exponent between the same bounds VirtLog uses, and the result is 10 raised to that
        /// exponent, with the sign restored for negative ranges.
        /// </summary>
        public float VirtTransLog(float Value, Graph3DAxies Axies, LogInfo Linfo)
        {
            float NewValue = 0;
            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.PTP:
                    NewValue = (float)Math.Pow(10, PointTransValueF(Value, Axies, Linfo.SmallLog, Linfo.LargeLog, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse));
                    break;
                case Graph3DLogScaleRange.ZTP:
                    // Only a coordinate exactly at the zero end returns 0; that end is the minimum
                    // unless the axis is reversed.
                    if ((Value == VirtMin(Axies) && Linfo.isReverse == false) ||
                        (Value == VirtMax(Axies) && Linfo.isReverse == true))
                    {
                        NewValue = 0;
                    }
                    else
                    {
                        NewValue = (float)Math.Pow(10, PointTransValueF(Value, Axies, Linfo.SmallLog - 1, Linfo.LargeLog, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse));
                    }
                    break;
                case Graph3DLogScaleRange.MTP:
                    // The coordinate is first measured in slots from 0 to TotCount; at or above
                    // NegativLogCount + 1, the Center slot, it is positive. LargeLog - TotCount
                    // equals SmallLog - 2 - NegativLogCount, and NegativSmallLog + TotCount equals
                    // NegativLargeLog + 2 + LogCount, so both bounds match VirtLog.
                    if (PointTransValueF(Value, Axies, 0, Linfo.TotCount, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse) >= Linfo.NegativLogCount + 1)
                    {
                        NewValue = (float)Math.Pow(10, PointTransValueF(Value, Axies, Linfo.LargeLog - Linfo.TotCount, Linfo.LargeLog, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse));
                    }
                    else
                    {
                        NewValue = -(float)Math.Pow(10, -PointTransValueF(Value, Axies, Linfo.NegativSmallLog, Linfo.NegativSmallLog + Linfo.TotCount, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse));
                    }
                    break;
                case Graph3DLogScaleRange.MTZ:
                    // Zero is at the opposite end from the positive-side case: the maximum, or the
                    // minimum when reversed.
                    if ((Value == VirtMax(Axies) && Linfo.isReverse == false) ||
                        (Value == VirtMin(Axies) && Linfo.isReverse == true))
                    {
                        NewValue = 0;
                    }
                    else
                    {
                        NewValue = -(float)Math.Pow(10, -PointTransValueF(Value, Axies, Linfo.NegativSmallLog, Linfo.NegativLargeLog + 1, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse));
                    }
                    break;
                case Graph3DLogScaleRange.MTM:
                    NewValue = -(float)Math.Pow(10, -PointTransValueF(Value, Axies, Linfo.NegativSmallLog, Linfo.NegativLargeLog, Linfo.isReverse, Linfo.isReverse, Linfo.isReverse));
                    break;
            }
            return NewValue;
        }
        public DataPoint3Ds VirtLog(DataPoint3Ds Data, LogInfo Xlog, LogInfo Ylog, LogInfo Zlog)
        {
            DataPoint3Ds NewData = new DataPoint3Ds();
            // Builds a new set: ZData goes through VirtLog and then the three-flag
            // PointTransValueF overload only when Z is logarithmic, and each point is converted by
            // the overload below.
            if (Zlog.isLog)
                NewData.ZData = PointTransValueF(VirtLog(Data.ZData, Zlog), Graph3DAxies.Z, Xlog.isReverse, Ylog.isReverse, Zlog.isReverse);
            else
                NewData.ZData = Data.ZData;
            NewData.ValueDatas = new List<DataPoint3D>();
            foreach (DataPoint3D TempData in Data.ValueDatas)
            {
                NewData.ValueDatas.Add(VirtLog(TempData, Xlog, Ylog, Zlog));
            }
            return NewData;
        }
        public DataPoint3D VirtLog(DataPoint3D ValData, LogInfo Xlog, LogInfo Ylog, LogInfo Zlog)
        {
            DataPoint3D NewData = new DataPoint3D();
            // The four branches cover every isLog combination of X and Y. A linear axis copies its
            // value unchanged, and a log axis is mapped through VirtLog and then PointTransValueF.
            if (!Xlog.isLog && !Ylog.isLog)
            {
                NewData.XData = ValData.XData;
                NewData.YData = ValData.YData;
            }
            else if (Xlog.isLog && !Ylog.isLog)
            {
                NewData.XData = PointTransValueF(VirtLog(ValData.XData, Xlog), Graph3DAxies.X, Xlog.isReverse, Ylog.isReverse, Zlog.isReverse);
                NewData.YData = ValData.YData;
            }
            else if (!Xlog.isLog && Ylog.isLog)
            {
                NewData.XData = ValData.XData;
                NewData.YData = PointTransValueF(VirtLog(ValData.YData, Ylog), Graph3DAxies.Y, Xlog.isReverse, Ylog.isReverse, Zlog.isReverse);
            }
            else if (Xlog.isLog && Ylog.isLog)
            {
                NewData.XData = PointTransValueF(VirtLog(ValData.XData, Xlog), Graph3DAxies.X, Xlog.isReverse, Ylog.isReverse, Zlog.isReverse);
                NewData.YData = PointTransValueF(VirtLog(ValData.YData, Ylog), Graph3DAxies.Y, Xlog.isReverse, Ylog.isReverse, Zlog.isReverse);
            }
            return NewData;
        }
        public List<DataPoint3Ds> TransLog(List<DataPoint3Ds> Datas, LogInfo XData, LogInfo YData, LogInfo ZData)
        {
            List<DataPoint3Ds> NewDatas = new List<DataPoint3Ds>();
            // When no axis is logarithmic, the caller's own list instance is returned; otherwise a
            // new list of converted sets is built.
            if (!XData.isLog && !YData.isLog && !ZData.isLog)
            {
                return Datas;
            }
            else
            {
                foreach (DataPoint3Ds Data in Datas)
                    NewDatas.Add(VirtLog(Data, XData, YData, ZData));
                return NewDatas;
            }
        }
        private float Lengths(Graph3DAxies Axies)
        {
            // Gives the extent of each axis; any other axis value gets 0, which collapses the
            // VirtLog clamp positions to the centre.
            switch (Axies)
            {
                case Graph3DAxies.X: return DeltaX;
                case Graph3DAxies.Y: return DeltaY;
                case Graph3DAxies.Z: return DeltaZ;
                default: return 0;
            }
        }
        #endregion
        #region 로그비교 벡터
        private Graph3DVector VirtVec(float Data, LogInfo Linfo, bool isShift = false)
        {
            Graph3DVector ReturnValue = new Graph3DVector();
            // Places the value on its axis through VirtLog and fixes the other two coordinates on
            // box edges. For X and Y, isShift moves z from -DeltaZ/2 to +DeltaZ/2; for Z, it moves
            // x from -DeltaX/2 to +DeltaX/2.
            switch (Linfo.Axies)
            {
                case Graph3DAxies.X:
                    if (isShift)
                        ReturnValue = new Graph3DVector(VirtLog(Data, Linfo), -DeltaY / 2, DeltaZ / 2);
                    else
                        ReturnValue = new Graph3DVector(VirtLog(Data, Linfo), -DeltaY / 2, -DeltaZ / 2);
                    break;
                case Graph3DAxies.Y:
                    if (isShift)
                        ReturnValue = new Graph3DVector(-DeltaX / 2, VirtLog(Data, Linfo), DeltaZ / 2);
                    else
                        ReturnValue = new Graph3DVector(-DeltaX / 2, VirtLog(Data, Linfo), -DeltaZ / 2);
                    break;
                case Graph3DAxies.Z:
                    if (isShift)
                        ReturnValue = new Graph3DVector(DeltaX / 2, -DeltaY / 2, VirtLog(Data, Linfo));
                    else ReturnValue = new Graph3DVector(-DeltaX / 2, -DeltaY / 2, VirtLog(Data, Linfo));
                    break;
            }

            return ReturnValue;
        }
        #endregion
    }
}
