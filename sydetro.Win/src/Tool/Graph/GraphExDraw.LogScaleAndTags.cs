/*
 * Converts data values to screen coordinates and back on logarithmic X and Y axes, and adds
 * colour-ramp, zoom and tag helpers to GraphExDraw. GetLogScaleRange sorts a Min..Max range into a
 * case by the signs of its ends, CreateLogInfo turns that case into whole-decade exponents and
 * counts in a LogInfo, and the float ValueToLogPoint and LogPointToValue map through those bounds
 * with TransX/YDataToPoint and TransX/YPointToData. Negative values are handled by negating the
 * Log10 of their magnitude, and ranges that touch or cross zero reserve extra decades around zero.
 * The double-based overloads rebuild a LogInfo on every call. Tags live in one lazily created
 * sorted list that SetTag, GetTag, TagKeys and CopyTagList all share.
 */
using sydetro.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace sydetro.Win.Tool.Graph
{
    public partial class GraphExDraw
    {
        /// <summary>
        /// Turns an X screen coordinate back into a data value on a log axis spanning Min..Max.
        /// Value is narrowed to float, and a new LogInfo is built on every call.
        /// </summary>
        public float TransXLogPointToValue(double Value, float Min, float Max)
        {
            return TransLogPointToValue(true, (float) Value, Min, Max);
        }

        /// <summary>
        /// Y-axis counterpart of TransXLogPointToValue, with the same per-call LogInfo.
        /// </summary>
        public float TransYLogPointToValue(double Value, float Min, float Max)
        {
            return TransLogPointToValue(false, (float) Value, Min, Max);
        }

        /// <summary>
        /// Classifies Min..Max for log scaling. A reversed range gives MinErr. Min of zero gives
        /// ZeroToMax, and because it is tested before Max, Min = Max = 0 also lands there. Max of
        /// zero with Min below it gives MinToZero. Same-sign ends give PositiveOnly or NegativeOnly
        /// by Min's sign. Anything else, Min &lt; 0 &lt; Max, gives MinusPlusBoth: for example Min
        /// = -5 and Max = 20 have a negative product.
        /// </summary>
        private Graph3DLogScaleRange GetLogScaleRange(double Min, double Max)
        {
            Graph3DLogScaleRange Result = Graph3DLogScaleRange.PositiveOnly;
            if (Max < Min)
            {
                Result = Graph3DLogScaleRange.MinErr;
            }
            else
            {
                if (Min == 0)
                {
                    Result = Graph3DLogScaleRange.ZeroToMax;
                }
                else if (Max == 0)
                {
                    Result = Graph3DLogScaleRange.MinToZero;
                }
                else if (Min*Max > 0)
                {
                    if (Min > 0)
                    {
                        Result = Graph3DLogScaleRange.PositiveOnly;
                    }
                    else
                    {
                        Result = Graph3DLogScaleRange.NegativeOnly;
                    }
                }
                else
                {
                    Result = Graph3DLogScaleRange.MinusPlusBoth;

                }
            }
               
            return Result;
        }

        /// <summary>
        /// Fills a LogInfo with whole-decade exponents for the range. PositiveOnly and NegativeOnly
        /// take both ends from the data. The cases touching zero take one end from the data and put
        /// the other DefLogCount decades away, since zero has no logarithm. MinErr leaves the
        /// LogInfo as constructed.
        /// </summary>
        public LogInfo CreateLogInfo(bool isXAxis, double Min, double Max)
        {
            LogInfo Result = new LogInfo();
            Result.LogType = GetLogScaleRange(Min, Max);

            if (isXAxis) Result.Axies = Graph3DAxies.X;
            else Result.Axies = Graph3DAxies.Y;

            switch (Result.LogType)
            {
                case Graph3DLogScaleRange.PositiveOnly:
                    // Rounds outward to whole decades: Min = 0.05 and Max = 300 give Log10 values
                    // -1.30 and 2.48, so SmallLog = -2, LargeLog = 3 and LogCount = 5.
                    Result.LargeLog = (int) Math.Ceiling(Math.Log10(Max));
                    Result.SmallLog = (int) Math.Floor(Math.Log10(Min));
                    Result.LogCount = Result.LargeLog - Result.SmallLog;
                    Result.TotCount = Result.LogCount;
                    break;
                case Graph3DLogScaleRange.ZeroToMax:
                    Result.LargeLog = (int) Math.Ceiling(Math.Log10(Max));
                    // With Min = 0 there is no lower exponent, so the axis keeps DefLogCount
                    // decades below LargeLog. TotCount adds one more decade, which ValueToLogPoint
                    // uses as the band running down to zero.
                    Result.LogCount = Result.DefLogCount;
                    Result.SmallLog = Result.LargeLog - Result.LogCount;
                    Result.TotCount = Result.LogCount + 1;
                    break;
                case Graph3DLogScaleRange.MinusPlusBoth:
                    Result.LargeLog = (int) Math.Ceiling(Math.Log10(Max));
                    // Negative exponents are stored negated: Min = -200 gives Log10(200) = 2.30,
                    // rounded up to 3, so NegativSmallLog = -3, the far negative end of the axis.
                    Result.NegativSmallLog = -1*(int) Math.Ceiling(Math.Log10(Math.Abs(Min)));

                    Result.LogCount = Result.DefLogCount;
                    Result.SmallLog = Result.LargeLog - Result.LogCount;
                    Result.NegativLogCount = Result.DefLogCount;
                    Result.NegativLargeLog = Result.NegativSmallLog + Result.NegativLogCount;
                    // Worked with a DefLogCount of 4, Min = -200 and Max = 300: LargeLog = 3,
                    // SmallLog = -1, NegativSmallLog = -3, NegativLargeLog = 1 and TotCount = 4 +
                    // 4 + 2 = 10. The two extra decades form the band around zero that is not
                    // drawn.
                    Result.TotCount = Result.LogCount + Result.NegativLogCount + 2;
                    break;
                case Graph3DLogScaleRange.MinToZero:
                    // Uses the same negated exponent as MinusPlusBoth. One extra decade past
                    // NegativLargeLog reaches zero, hence TotCount = NegativLogCount + 1.
                    Result.NegativSmallLog = -1*(int) Math.Ceiling(Math.Log10(Math.Abs(Min)));
                    Result.NegativLogCount = Result.DefLogCount;
                    Result.NegativLargeLog = Result.NegativSmallLog + Result.NegativLogCount;
                    Result.TotCount = Result.NegativLogCount + 1;
                    break;
                case Graph3DLogScaleRange.NegativeOnly:
                    // Here Max is the end nearest zero, so its negated exponent uses Floor to
                    // round outward. Min = -500 and Max = -0.2 give NegativSmallLog = -3,
                    // NegativLargeLog = 1 and NegativLogCount = 4.
                    Result.NegativLargeLog = -1*(int) Math.Floor(Math.Log10(Math.Abs(Max)));
                    Result.NegativSmallLog = -1*(int) Math.Ceiling(Math.Log10(Math.Abs(Min)));
                    Result.NegativLogCount = Result.NegativLargeLog - Result.NegativSmallLog;
                    Result.TotCount = Result.NegativLogCount;
                    break;
                case Graph3DLogScaleRange.MinErr:
                    break;
                default:
                    break;
            }

            return Result;
        }

        /// <summary>
        /// Builds a new LogInfo from Min and Max on each call and narrows Data to float. When many
        /// values share one range, calling CreateLogInfo once and then the float overload avoids
        /// rebuilding it.
        /// </summary>
        public double ValueToLogPoint(bool isXAxis, double Data, double Min, double Max)
        {
            return ValueToLogPoint((float) Data, CreateLogInfo(isXAxis, Min, Max));
        }

        private float TransLogPointToValue(bool isXAxis, float Value, float Min, float Max)
        {
            return LogPointToValue((float) Value, CreateLogInfo(isXAxis, Min, Max));
        }

        /// <summary>
        /// Maps a data value to a screen coordinate. It takes Log10 of the value, or the negated
        /// Log10 of the magnitude for negatives, and passes it with decade bounds from Linfo to
        /// TransXDataToPoint or TransYDataToPoint. Returns 0 for MinErr or for an axis other than X
        /// and Y.
        /// </summary>
        public float ValueToLogPoint(float Data, LogInfo Linfo)
        {
            float Result = 0;
            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.PositiveOnly:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            Result = TransXDataToPoint(
                                (float) Math.Log10(Data), Linfo.SmallLog,
                                Linfo.LargeLog);
                            break;
                        case Graph3DAxies.Y:
                            Result = TransYDataToPoint(
                                (float) Math.Log10(Data), Linfo.SmallLog,
                                Linfo.LargeLog);
                            break;
                        default:
                            break;


                    }
                    break;
                case Graph3DLogScaleRange.ZeroToMax:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            if (Data == 0)
                            {
                                // Zero has no logarithm, so it is placed directly at
                                // GraphZeroPoint.
                                Result = GraphZeroPoint.X;
                            }
                            else
                            {
                                float Data2 = (float) Math.Log10(Data);
                                // Values more than one decade below SmallLog are pinned to
                                // GraphZeroPoint. From there up, the bounds SmallLog - 1 and
                                // LargeLog span LogCount + 1 decades, which equals TotCount.
                                if (Data2 < Linfo.SmallLog - 1)
                                    Result = GraphZeroPoint.X;
                                else
                                    Result = TransXDataToPoint(Data2, Linfo.SmallLog - 1, Linfo.LargeLog);
                            }
                            break;
                        case Graph3DAxies.Y:
                            if (Data == 0)
                            {
                                Result = GraphZeroPoint.Y;
                            }
                            else
                            {
                                float Data2 = (float) Math.Log10(Data);
                                if (Data2 < Linfo.SmallLog - 1)
                                    Result = GraphZeroPoint.Y;
                                else
                                    Result = TransYDataToPoint(Data2, Linfo.SmallLog - 1, Linfo.LargeLog);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case Graph3DLogScaleRange.MinusPlusBoth:
                    //Log 계산.
                    //Linfo.SmallLog = -2인 경우 => 0.01에서 시작
                    //Linfo.LargeLog = 2인 경우 => 100에서 끝
                    //Linfo.NegativSmallLog = -2인 경우 => -0.01에서부터this
                    //Linfo.NegativLargeLog = 2인 경우 => -100에서부터this
                    //LogCount  = 4인 경우 => 100(2)-0.01(-2) ; 전체 값 단자의 차이 → 4기 때문.(LargeLog - SmallLog)
                    //NegativLogCount = 4인 경우 => 100(2)-0.01(-2) ; -100과 -0.01의 차이
                    //TotCount = 10 => LogCount(4) + NegativLogCount(4) + 2(표시하지 못하는 범위인 -0.00001 ~ 0.00001)
                    float ZeroPoint = 0;
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            // Zero sits NegativLogCount + 1 of TotCount decades along the axis
                            // from GraphZeroPoint. With the example counts of 4 and 10, that is
                            // 5/10 of GraphWidth.
                            ZeroPoint = GraphZeroPoint.X + GraphPointWidth(GraphWidth*(Linfo.NegativLogCount + 1)/
                                                                           Linfo.TotCount);
                            break;
                        case Graph3DAxies.Y:
                            ZeroPoint = GraphZeroPoint.Y + GraphPointHeight(GraphHeight*(Linfo.NegativLogCount + 1)/
                                                                            Linfo.TotCount);
                            break;
                        default:
                            break;
                    }
                    // Exact zero goes straight to ZeroPoint because Log10 cannot take it.
                    if (Data == 0)
                    {
                        Result = ZeroPoint;
                    }
                    else if (Data > 0)
                    {
                        switch (Linfo.Axies)
                        {
                            case Graph3DAxies.X:
                                // The lower bound SmallLog - 2 - NegativLogCount makes the range
                                // exactly TotCount wide. It also puts SmallLog - 1 NegativLogCount
                                // + 1 decades from the start, the same spot as ZeroPoint. Example
                                // with bounds -7..3: 0.05 has Log10 -1.30, which is 5.70 of 10
                                // decades along, just past zero at 5.
                                float Data2 = (float) Math.Log10(Data);
                                // Positive values more than one decade below SmallLog fall into
                                // the band around zero, which is not drawn, so they are drawn at
                                // the zero point.
                                if (Data2 < Linfo.SmallLog - 1)
                                    Result = ZeroPoint;
                                else
                                    Result =
                                        TransXDataToPoint(Data2, Linfo.SmallLog - 2 - Linfo.NegativLogCount,
                                                          Linfo.LargeLog);
                                break;
                            case Graph3DAxies.Y:

                                float Data21 = (float) Math.Log10(Data);
                                if (Data21 < Linfo.SmallLog - 1)
                                    Result = ZeroPoint;
                                else
                                    Result =
                                        TransYDataToPoint(Data21, Linfo.SmallLog - 2 - Linfo.NegativLogCount,
                                                          Linfo.LargeLog);
                                break;
                            default:
                                break;
                        }

                    }
                    else
                    {
                        //Data 가 '-' 일 경우
                        //log10(-1 * Data) 를 구한 후 -1 곱해서 다시 음수로 변환.
                        float Data3 = -1*(float) Math.Log10(-Data);
                        // The negated exponent of -0.05 is 1.30. Anything above NegativLargeLog +
                        // 1, meaning magnitudes below 10 to the -(NegativLargeLog + 1), collapses
                        // onto ZeroPoint.
                        if (Data3 > Linfo.NegativLargeLog + 1)
                            Result = ZeroPoint;
                        else
                            switch (Linfo.Axies)
                            {
                                case Graph3DAxies.X:
                                    // The upper bound NegativLargeLog + 2 + LogCount again spans
                                    // TotCount decades from NegativSmallLog, so NegativLargeLog +
                                    // 1 lands at ZeroPoint. With bounds -3..7, -0.05 sits 4.30 of
                                    // 10 decades along and -200 sits 0.70.
                                    Result = TransXDataToPoint(Data3, Linfo.NegativSmallLog,
                                                               Linfo.NegativLargeLog + 2 + Linfo.LogCount);
                                    break;
                                case Graph3DAxies.Y:
                                    Result = TransYDataToPoint(Data3, Linfo.NegativSmallLog,
                                                               Linfo.NegativLargeLog + 2 + Linfo.LogCount);
                                    break;
                                default:
                                    break;
                            }

                    }
                    break;
                case Graph3DLogScaleRange.MinToZero:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            if (Data == 0)
                            {
                                // In MinToZero, zero, and values too close to zero for the last
                                // decade plus one, go to the end of the axis, where zero lies.
                                Result = TransXDataToPoint(Linfo.NegativLargeLog + 1, Linfo.NegativSmallLog,
                                                           Linfo.NegativLargeLog + 1);
                            }
                            else
                            {
                                // Magnitudes too small for NegativLargeLog + 1 are clamped to that
                                // end of the axis instead of being drawn past it.
                                float Data3 = -1*(float) Math.Log10(-Data);
                                if (Data3 > Linfo.NegativLargeLog + 1)
                                    Result = TransXDataToPoint(Linfo.NegativLargeLog + 1, Linfo.NegativSmallLog,
                                                               Linfo.NegativLargeLog + 1);
                                else
                                    Result = TransXDataToPoint(Data3, Linfo.NegativSmallLog,
                                                               Linfo.NegativLargeLog + 1);
                            }
                            break;
                        // Mirrors the X branch on the vertical axis.
                        case Graph3DAxies.Y:
                            if (Data == 0)
                            {
                                Result = TransYDataToPoint(Linfo.NegativLargeLog + 1, Linfo.NegativSmallLog,
                                                           Linfo.NegativLargeLog + 1);
                            }
                            else
                            {
                                float Data4 = -1*(float) Math.Log10(-Data);
                                if (Data4 > Linfo.NegativLargeLog + 1)
                                {
                                    Result = TransYDataToPoint(Linfo.NegativLargeLog + 1, Linfo.NegativSmallLog,
                                                               Linfo.NegativLargeLog + 1);
                                }
                                else
                                {
                                    Result = TransYDataToPoint(Data4, Linfo.NegativSmallLog,
                                                               Linfo.NegativLargeLog + 1);
                                }
                            }
                            break;
                        default:
                            break;
                    }

                    break;
                case Graph3DLogScaleRange.NegativeOnly:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            // The whole axis runs from NegativSmallLog to NegativLargeLog in
                            // negated exponents. On the -3..1 example, -500 gives -2.70 and -0.2
                            // gives 0.70, so larger magnitudes stay toward the start.
                            Result = TransXDataToPoint(-1*(float) Math.Log10(-Data), Linfo.NegativSmallLog,
                                                       Linfo.NegativLargeLog);
                            break;
                        case Graph3DAxies.Y:
                            Result = TransYDataToPoint(-1*(float) Math.Log10(-Data), Linfo.NegativSmallLog,
                                                       Linfo.NegativLargeLog);
                            break;
                        default:
                            break;
                    }

                    break;
                case Graph3DLogScaleRange.MinErr:
                    break;
                default:
                    break;
            }

            return Result;
        }

        /// <summary>
        /// Reverses the float ValueToLogPoint. It reads the coordinate back as an exponent with
        /// TransXPointToData or TransYPointToData over the same bounds and raises 10 to it,
        /// negating on the negative side. Returns 0 for coordinates outside GraphArea, for MinErr
        /// and for an unknown axis, so 0 also stands for no value.
        /// </summary>
        public float LogPointToValue(float Value, LogInfo Linfo)
        {
            float Result = 0;
            //왜곡을 막기위해 MinMax 범위 밖에 좌표일 경우 계산하지 않음.
            RectangleF GR;
            switch (Linfo.Axies)
            {
                case Graph3DAxies.X:
                    GR = GraphArea;
                    // Only this axis's coordinate is really tested. The other coordinate is
                    // GraphArea's own edge, which passes whenever the area has nonzero size.
                    // RectangleF.Contains excludes the right and bottom edges, so a coordinate
                    // exactly on them returns 0.
                    if (!GR.Contains(new PointF(Value, GraphArea.Y)))
                        return Result;
                    break;
                case Graph3DAxies.Y:
                    GR = GraphArea;
                    if (!GR.Contains(new PointF(GraphArea.X, Value)))
                        return Result;
                    break;
                default:
                    break;
            }
            switch (Linfo.LogType)
            {
                case Graph3DLogScaleRange.PositiveOnly:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            Result = (float) Math.Pow(10,
                                                      TransXPointToData(Value, Linfo.SmallLog,
                                                                        Linfo.LargeLog));
                            break;
                        case Graph3DAxies.Y:
                            Result = (float) Math.Pow(10,
                                                      TransYPointToData(Value, Linfo.SmallLog,
                                                                        Linfo.LargeLog));
                            break;
                        default:
                            break;
                    }
                    break;
                case Graph3DLogScaleRange.ZeroToMax:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            // Uses the same SmallLog - 1 to LargeLog range as the forward
                            // ZeroToMax mapping.
                            Result = (float) Math.Pow(10,
                                                      TransXPointToData(Value, Linfo.SmallLog - 1,
                                                                        Linfo.LargeLog));
                            break;
                        case Graph3DAxies.Y:
                            Result = (float) Math.Pow(10,
                                                      TransYPointToData(Value, Linfo.SmallLog - 1,
                                                                        Linfo.LargeLog));
                            break;
                        default:
                            break;
                    }
                    break;
                case Graph3DLogScaleRange.MinusPlusBoth:

                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            // Reading the position on a 0..TotCount scale decides the side. At or
                            // past NegativLogCount + 1, the zero point, the value is positive, so
                            // the zero point itself decodes as 10 to the SmallLog - 1, not 0.
                            float CurrentTotCount = TransXPointToData(Value, 0, Linfo.TotCount);

                            if (CurrentTotCount >= Linfo.NegativLogCount + 1)
                            {
                                // LargeLog - TotCount equals SmallLog - 2 - NegativLogCount, the
                                // same lower bound ValueToLogPoint uses for positives.
                                Result = (float) Math.Pow(10,
                                                          TransXPointToData(Value, Linfo.LargeLog - Linfo.TotCount,
                                                                            Linfo.LargeLog));
                            }
                            else
                            {
                                // NegativSmallLog + TotCount equals NegativLargeLog + 2 +
                                // LogCount, matching the negative forward mapping. The exponent is
                                // negated back before 10 is raised to it, and the result is made
                                // negative.
                                Result = -(float) Math.Pow(10,
                                                           -TransXPointToData(Value, Linfo.NegativSmallLog,
                                                                              Linfo.NegativSmallLog + Linfo.TotCount));
                            }
                            break;
                        case Graph3DAxies.Y:
                            float CurrentTotCounty = TransYPointToData(Value, 0, Linfo.TotCount);

                            if (CurrentTotCounty >= Linfo.NegativLogCount + 1)
                            {
                                Result = (float) Math.Pow(10,
                                                          TransYPointToData(Value, Linfo.LargeLog - Linfo.TotCount,
                                                                            Linfo.LargeLog));
                            }
                            else
                            {
                                Result = -(float) Math.Pow(10,
                                                           -TransYPointToData(Value, Linfo.NegativSmallLog,
                                                                              Linfo.NegativSmallLog + Linfo.TotCount));
                            }
                            break;
                        default:
                            break;
                    }

                    break;
                case Graph3DLogScaleRange.MinToZero:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            // Uses the same NegativSmallLog to NegativLargeLog + 1 range as
                            // ValueToLogPoint, so the end of the axis decodes to a tiny negative
                            // value, not 0.
                            Result = -(float) Math.Pow(10,
                                                       -TransXPointToData(Value, Linfo.NegativSmallLog,
                                                                          Linfo.NegativLargeLog + 1));
                            break;
                        case Graph3DAxies.Y:
                            Result = -(float) Math.Pow(10,
                                                       -TransYPointToData(Value, Linfo.NegativSmallLog,
                                                                          Linfo.NegativLargeLog + 1));
                            break;
                        default:
                            break;
                    }
                    break;
                case Graph3DLogScaleRange.NegativeOnly:
                    switch (Linfo.Axies)
                    {
                        case Graph3DAxies.X:
                            // Reverses the NegativeOnly mapping: the negated exponent is turned
                            // back and the magnitude made negative.
                            Result = -(float) Math.Pow(10,
                                                       -TransXPointToData(Value, Linfo.NegativSmallLog,
                                                                          Linfo.NegativLargeLog));
                            break;
                        case Graph3DAxies.Y:
                            Result = -(float) Math.Pow(10,
                                                       -TransYPointToData(Value, Linfo.NegativSmallLog,
                                                                          Linfo.NegativLargeLog));
                            break;
                        default:
                            break;
                    }
                    break;
                case Graph3DLogScaleRange.MinErr:
                    break;
                default:
                    break;
            }
            return Result;

        }

        /// <summary>
        /// Maps k in 0..1 to a blue, cyan, green, yellow, red ramp, with each quarter moving one
        /// channel linearly; k outside 0..1 is clamped. Channels are scaled by 255 and truncated by
        /// the byte cast: k = 0.125 gives g = 0.5, so 127.5 becomes 127 and the colour is (0, 127,
        /// 255).
        /// </summary>
        public Color PseudoColor(double k)
        {
            if (k < 0) k = 0;
            if (k > 1) k = 1;

            double r = 0d;
            double g = 0d;
            double b = 0d;

            if (k < 0.25)
            {
                r = 0d;
                g = 4 * k;
                b = 1d;
            }
            else if (k < 0.5)
            {
                r = 0d;
                g = 1d;
                b = 1 - 4 * (k - 0.25);
            }
            else if (k < 0.75)
            {
                r = 4 * (k - 0.5);
                g = 1d;
                b = 0d;
            }
            else
            {
                r = 1d;
                g = 1 - 4 * (k - 0.75);
                b = 0d;
            }

            byte ri = (byte) (r*255 + 0.0d);
            byte gi = (byte) (g*255 + 0.0d);
            byte bi = (byte) (b*255 + 0.0d);

            return Color.FromArgb(ri, gi, bi);
        }

        /// <summary>
        /// Clamps Value into Min..Max, normalises it to k and reuses PseudoColor(k). For example
        /// Value = 30 with Min = 10 and Max = 50 gives k = 0.5, pure green.
        /// </summary>
        public Color PseudoColor(double Value, double Min, double Max)
        {
            if (Value < Min) Value = Min;
            if (Value > Max) Value = Max;

            double k = (Value - Min)/(Max - Min);

            return PseudoColor(k);
        }

        public void RenderOption(Graphics gr, RenderTypes Type = RenderTypes.Default)
        {
            // Passes the Graphics and render type to Var.RenderOption unchanged.
            Var.RenderOption(gr, Type);
        }

        /// <summary>
        /// Pen is a reference type, so this scales and returns the caller's own pen, not a copy.
        /// Calling it twice on the same pen multiplies the width by Zoom twice.
        /// </summary>
        public Pen TransPen(Pen Currentpen)
        {
            Pen T = Currentpen;
            T.Width = Currentpen.Width*Zoom;
            return T;
        }

        /// <summary>
        /// Scales a length by the same Zoom factor that TransPen applies to widths.
        /// </summary>
        public float TransValue(float CurrentValue)
        {
            float Result = CurrentValue*Zoom;
            return Result;
        }

        /// <summary>
        /// Copies the key/value pairs into a new list. The values are the same object references,
        /// so changing a mutable value shows in both lists. A null TagLists yields an empty list,
        /// and the keys are already unique, so Add meets no duplicates.
        /// </summary>
        public System.Collections.Generic.SortedList<string, object> CopyTagList()
        {
            System.Collections.Generic.SortedList<string, object> Result = new SortedList<string, object>();
            for (int I = 0; TagLists != null && I < TagLists.Count; I++)
            {
                Result.Add(TagLists.Keys[I], TagLists.Values[I]);
            }
            return Result;
        }

        /// <summary>
        /// Gives a snapshot of the keys in sorted order, or an empty array before any tag exists;
        /// later SetTag calls do not change a returned array.
        /// </summary>
        public string[] TagKeys => TagLists == null ? new string[0] : TagLists.Keys.ToArray();

        /// <summary>
        /// Creates the list on first use. For an existing Key, the old entry is removed and
        /// re-added only when Data is non-null, so passing null deletes the tag. For a new Key,
        /// Data is added even when null, so a null entry can exist.
        /// </summary>
        public void SetTag(string Key, object Data)
        {
            if (TagLists == null)
                TagLists = new SortedList<string, object>();
            if (TagLists == null)
                return;
            if (TagLists.ContainsKey(Key))
            {
                TagLists.Remove(Key);
                if (Data != null)
                {
                    TagLists.Add(Key, Data);
                }
            }
            else
            {
                if (TagLists == null)
                    return;
                TagLists.Add(Key, Data);
            }
        }

        /// <summary>
        /// A Key whose ToTrim() result is empty returns null without touching the list. Otherwise
        /// the lookup creates an empty list if none exists yet, and a missing key and a key stored
        /// with null both return null.
        /// </summary>
        public object GetTag(string Key)
        {
            if (Key.ToTrim() == "")
                return null;
            object Result = null;
            if (TagLists == null)
                TagLists = new SortedList<string, object>();
            if (TagLists == null)
                return Result;
            if (TagLists.ContainsKey(Key))
                Result = TagLists[Key];

            return Result;
        }

        /// <summary>
        /// Returns an empty string for a blank key, a missing key or a null value, and otherwise
        /// the value's ToString().
        /// </summary>
        public string GetTagString(string Key)
        {
            if (Key.ToTrim() == "")
                return "";
            var T = GetTag(Key);
            if (T == null)
                return "";
            else
                return T.ToString();
        }


        ~GraphExDraw()
        {
        }
    }
}
