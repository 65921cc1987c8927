/*
 * Draws the pieces of a 3D graph: tick marks and their labels along one axis, vertical bars,
 * polylines, circles, flat bar faces and boxes, and a blue→green→yellow→red pseudo-color scale.
 * DrawAxisRuller draws the tick lines along one axis and returns every tick position in ascending
 * order: each large tick follows the small ticks that lead up to it. DrawAxisRullerText takes that
 * list and relies on the same index pattern to tell large ticks from small ones. The data-drawing
 * methods share the visible-range fields ValXmin..ValZMax: they skip or clamp values outside them,
 * project the rest with ValueDataTransPointF, and hand the screen points to DrawLine, DrawPolygon
 * or the ellipse calls. PseudoColor turns a 0..1 fraction into a color, and YTransScale and
 * AutoBrush use it to color a Y value by where it falls in the visible Y range.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace sydetro.Type
{
    /// <summary>
    /// 描画の最大値、最小値が決まった時の引数
    /// </summary>
    public partial class ItemPaintArgs:EventArgs
    {
        /// <summary>
        /// 軸目盛りの文字を描画する
        /// </summary>
        public void DrawAxisRullerText(RullerDrawInfo3D DrawData, RulerTypesGDI DataValue, List<Graph3DVector> Datas, bool isReverse = false)
        {
            // With no positions there is nothing to label. DrawAxisRuller returns an empty list
            // when the tick spacing is zero, so this also covers a zero-length axis.
            if (Datas == null) return;
            if (Datas.Count == 0) return;
            // Total number of tick positions: the large ticks, plus the small ticks in each gap
            // between two neighboring large ticks. For example, 5 large and 4 small give 5 + 4 × 4
            // = 21 positions.
            int LargeNum = DrawData.LargeRuller.RullerCount + (DrawData.LargeRuller.RullerCount - 1) * (DrawData.SmallRuller.RullerCount);
            double RangeDatetime = 0.0;
            // Only the DateTime case uses this value, and that case replaces it with MINDATETIME
            // before any label is built.
            DateTime NowDatetime = DateTime.Now;
            switch (DataValue.RullerDisplayType) {
                case RullerDisplayTypes.Number:
                    break;
                case RullerDisplayTypes.DateTime:
                    // The time step per position is the full span in ticks divided by the number
                    // of gaps (LargeNum − 1). The division is done on longs, so any remainder is
                    // dropped before the result is stored as a double. For example, a 20-hour span
                    // over 21 positions gives a 1-hour step.
                    RangeDatetime = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (LargeNum-1);
                    NowDatetime = DataValue.MINDATETIME;
                    break;
            }
            // DisplayText keeps its value between iterations. A display type not listed in the
            // switch redraws the previous label.
            String DisplayText = "";
            // List<T>.Reverse works in place, so the caller's list stays reversed after this call.
            // In the auto-spaced layout the list starts and ends with a large tick, so after
            // reversing, the large ticks still sit at multiples of SmallCount + 1.
            if (isReverse) Datas.Reverse();
            // Auto-spaced labels: the range from MINVALUE to MAXVALUE is divided evenly over all
            // LargeNum positions, and the list index i is used as the position number.
            if (!DataValue.isRangeFix)
            {
                for (int i = 0; i < Datas.Count; i++)
                {
                    Graph3DVector Data = Datas[i];
                    switch (DataValue.RullerDisplayType) {
                        case RullerDisplayTypes.Number:
                            // For example, MINVALUE 0, MAXVALUE 100 and LargeNum 21 give a step of
                            // 5, so index 5 shows 25. If LargeNum is 1, the double division by
                            // zero gives an infinite or NaN value, and the check below skips that
                            // label.
                            double dvalue = DataValue.MINVALUE + (DataValue.MAXVALUE - DataValue.MINVALUE) / (LargeNum-1) * i;
                            if (ExtensionObject.isNaNOrInfinity(dvalue)) continue;
                            DisplayText = dvalue.ToString(DataValue.ValueFormat) + DataValue.Unit;
                            break;
                        case RullerDisplayTypes.DateTime:
                            DisplayText = NowDatetime.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                            break;
                        case RullerDisplayTypes.Text:
                            // Text labels are looked up by position index, so TextValues needs at
                            // least Datas.Count entries.
                            DisplayText = DataValue.TextValues[i];
                            break;
                    }

                    // DrawAxisRuller adds one large tick followed by SmallCount small ticks per
                    // gap, so large ticks land at indexes 0, n+1, 2(n+1) and so on, where n is the
                    // small count. For example, with 4 small ticks the large ticks are at 0, 5 and
                    // 10.
                    if (i % (DrawData.SmallRuller.RullerCount+1) == 0)
                    {
                        DrawRullerText(DisplayText, Data, DrawData.LargeRuller);
                    }
                    else
                    {
                        // Large labels are always drawn here. Small labels are drawn only when the
                        // small ruler is shown.
                        if (DrawData.SmallRuller.RullerShow)
                            DrawRullerText(DisplayText, Data, DrawData.SmallRuller);
                    }

                    // The time moves forward one step for every position, small ticks included, so
                    // the Nth position shows MINDATETIME plus N steps.
                    if (DataValue.RullerDisplayType == RullerDisplayTypes.DateTime)
                        NowDatetime = NowDatetime.AddTicks((long)RangeDatetime);

                }

            }
            else
            {
                // VPasing counts the large ticks labeled so far. HPasing counts the small ticks
                // since the last large tick. Only the Number case updates them.
                int VPasing = 0;
                int HPasing = 0;
                // This is RangeValue divided by the number of sub-gaps, the small count plus 1.
                // For example, 10 / (4 + 1) = 2.
                float SmallRange = (float)(DataValue.RangeValue / (DrawData.SmallRuller.RullerCount + 1.0));

                for (int i = 0; i < Datas.Count; i++)
                {
                    Graph3DVector Data = Datas[i];
                    // The same large/small index rule as above. DrawAxisRuller drops positions
                    // beyond the Virt*Max bound only at the end of its list, so the pattern still
                    // holds from index 0.
                    if (i % (DrawData.SmallRuller.RullerCount+1) == 0)
                    {
                        switch (DataValue.RullerDisplayType)
                        {
                            case RullerDisplayTypes.Number:
                                HPasing = 0;
                                // The k-th large tick shows MINVALUE + k × RangeValue. For
                                // example, MINVALUE 0 and RangeValue 10 give 0, 10, 20.
                                DisplayText = (DataValue.MINVALUE + VPasing * DataValue.RangeValue).ToString(DataValue.ValueFormat) + DataValue.Unit;
                                VPasing += 1;
                                break;
                            case RullerDisplayTypes.DateTime:
                                DisplayText = NowDatetime.ToString(DataValue.DateTimeFormat) + DataValue.Unit;
                                break;
                            case RullerDisplayTypes.Text:
                                DisplayText = DataValue.TextValues[i];
                                break;
                        }
                        DrawRullerText(DisplayText, Data, DrawData.LargeRuller);

                    }
                    else
                    {
                        // In this branch small-tick labels always come from the numeric formula,
                        // whatever the display type.
                        if (DrawData.SmallRuller.RullerShow)
                        {
                            // The base is MINVALUE + (VPasing - 1) * RangeValue, because VPasing has
                            // already been incremented. For example, after the first large tick with
                            // MINVALUE 0 and RangeValue 10, the base is 0. The first small tick then
                            // adds 1 * 2, giving 2.
                            double dValue = DataValue.MINVALUE + (VPasing - 1) * DataValue.RangeValue;
                            // The counter goes up before it is used, so the first small tick after
                            // a large one adds one SmallRange. For example, the fourth small tick
                            // after the label 0 shows 0 + 4 × 2 = 8.
                            HPasing += 1;
                            dValue += HPasing * SmallRange;
                            DisplayText = dValue.ToString(DataValue.ValueFormat) + DataValue.Unit;
                            DrawRullerText(DisplayText, Data, DrawData.SmallRuller);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 共通軸目盛り線描画
        /// </summary>
        /// <param name="Type">目盛りの描画方向</param>
        /// <param name="Vector">線の中点のベクトル（Drawlineの引数のベクトルと同義）</param>
        /// <param name="RullerLen">目盛りのめもりの長さ</param>
        /// <param name="RullerLenHalf"> 目盛りのめもりの長さ半分</param>
        /// <param name="ValueColor">　目盛りのめもりの色</param>
        /// <param name="DrawDirect">描画線の方向X,Y,Z</param>
        /// <param name="isDirect1">方向1</param>
        /// <param name="Thickness">描画線の太さ</param>
        private void CoreRullerDrawLine3D(Graph3DRullerDirects Type, Graph3DVector Vector, float RullerLen, float RullerLenHalf, Brush ValueColor, Graph3DAxies DrawDirect, bool isDirect1, float Thickness)
        {
            // Draws one tick segment through or from Vector, at right angles to the axis
            // DrawDirect. isDirect1 picks which of the two other axes the tick points along: the X
            // axis uses Y or Z, the Y axis uses Z or X, and the Z axis uses X or Y. CENTER spans
            // ±RullerLenHalf around the point, MINUS runs RullerLen toward the negative side, and
            // PLUS runs RullerLen toward the positive side.
            switch (DrawDirect)
            {
                case Graph3DAxies.X:
                    if (isDirect1)
                    {
                        switch (Type)
                        {
                            case Graph3DRullerDirects.CENTER:
                                // For example, Vector (5,0,0) with RullerLenHalf 5 draws from
                                // (5,−5,0) to (5,5,0).
                                DrawLine3D(new Graph3DVector(Vector.X, Vector.Y - RullerLenHalf, Vector.Z),
                                    new Graph3DVector(Vector.X, Vector.Y + RullerLenHalf, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.MINUS:
                                DrawLine3D(new Graph3DVector(Vector.X, Vector.Y, Vector.Z),
                                    new Graph3DVector(Vector.X, Vector.Y - RullerLen, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.PLUS:
                                DrawLine3D(new Graph3DVector(Vector.X, Vector.Y, Vector.Z),
                                    new Graph3DVector(Vector.X, Vector.Y + RullerLen, Vector.Z), ValueColor, Thickness);
                                break;
                        }
                    }
                    else
                    {
                        // Second direction for the X axis: the tick runs along Z.
                        switch (Type)
                        {
                            case Graph3DRullerDirects.CENTER:
                                DrawLine3D(new Graph3DVector(Vector.X, Vector.Y, Vector.Z - RullerLenHalf),
                                    new Graph3DVector(Vector.X, Vector.Y, Vector.Z + RullerLenHalf), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.MINUS:
                                DrawLine3D(new Graph3DVector(Vector.X, Vector.Y, Vector.Z - RullerLen),
                                    new Graph3DVector(Vector.X, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.PLUS:
                                DrawLine3D(new Graph3DVector(Vector.X, Vector.Y, Vector.Z + RullerLen),
                                    new Graph3DVector(Vector.X, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                        }
                    }
                    break;
                case Graph3DAxies.Y:
                    // Y axis: the first direction runs along Z and the second along X.
                    if (isDirect1)
                    {
                        switch (Type)
                        {
                            case Graph3DRullerDirects.CENTER:
                                DrawLine3D(new Graph3DVector(Vector.X, Vector.Y, Vector.Z - RullerLenHalf),
                                    new Graph3DVector(Vector.X, Vector.Y, Vector.Z + RullerLenHalf), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.MINUS:
                                DrawLine3D(new Graph3DVector(Vector.X, Vector.Y, Vector.Z - RullerLen),
                                    new Graph3DVector(Vector.X, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.PLUS:
                                DrawLine3D(new Graph3DVector(Vector.X, Vector.Y, Vector.Z + RullerLen),
                                    new Graph3DVector(Vector.X, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                        }
                    }
                    else
                    {
                        switch (Type)
                        {
                            case Graph3DRullerDirects.CENTER:
                                DrawLine3D(new Graph3DVector(Vector.X - RullerLenHalf, Vector.Y, Vector.Z),
                                    new Graph3DVector(Vector.X + RullerLenHalf, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.MINUS:
                                DrawLine3D(new Graph3DVector(Vector.X - RullerLen, Vector.Y, Vector.Z),
                                    new Graph3DVector(Vector.X, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.PLUS:
                                DrawLine3D(new Graph3DVector(Vector.X + RullerLen, Vector.Y, Vector.Z),
                                    new Graph3DVector(Vector.X, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                        }
                    }
                    break;
                case Graph3DAxies.Z:
                    // Z axis: the first direction runs along X and the second along Y.
                    if (isDirect1)
                    {
                        switch (Type)
                        {
                            case Graph3DRullerDirects.CENTER:
                                DrawLine3D(new Graph3DVector(Vector.X + RullerLenHalf, Vector.Y, Vector.Z),
                                    new Graph3DVector(Vector.X - RullerLenHalf, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.MINUS:
                                DrawLine3D(new Graph3DVector(Vector.X - RullerLen, Vector.Y, Vector.Z),
                                    new Graph3DVector(Vector.X, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.PLUS:
                                DrawLine3D(new Graph3DVector(Vector.X + RullerLen, Vector.Y, Vector.Z),
                                    new Graph3DVector(Vector.X, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                        }
                    }
                    else
                    {
                        switch (Type)
                        {
                            case Graph3DRullerDirects.CENTER:
                                DrawLine3D(new Graph3DVector(Vector.X, Vector.Y + RullerLenHalf, Vector.Z),
                                    new Graph3DVector(Vector.X, Vector.Y - RullerLenHalf, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.MINUS:
                                DrawLine3D(new Graph3DVector(Vector.X, Vector.Y - RullerLen, Vector.Z),
                                    new Graph3DVector(Vector.X, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                            case Graph3DRullerDirects.PLUS:
                                DrawLine3D(new Graph3DVector(Vector.X, Vector.Y + RullerLen, Vector.Z),
                                    new Graph3DVector(Vector.X, Vector.Y, Vector.Z), ValueColor, Thickness);
                                break;
                        }
                    }
                    break;
                // Axis A draws no tick.
                case Graph3DAxies.A:
                    break;
            }

        }

        /// <summary>
        /// 軸目盛りのXYZ平面の線描画を実行し、次回の文字描画用にベクトル座標情報を返答する
        /// </summary>
        /// <param name="DrawDirect">描画を行う方向</param>
        /// <returns>描画を行ったベクトル座標リスト</returns>
        public List<Graph3DVector> DrawAxisRuller(Graph3DVector Start, Graph3DVector End,RullerDrawInfo3D Dinfo, Graph3DAxies DrawDirect = Graph3DAxies.X)
        {
            //X軸、Y軸、Z軸で値を求める
            List<Graph3DVector> Vectors = new List<Graph3DVector>();
            // LargeRuller is the number of gaps between large ticks, and SmallRuller is the number
            // of sub-gaps in each gap. For example, 5 large ticks and 4 small ticks give 4 gaps of
            // 5 sub-gaps each.
            int LargeRuller = Dinfo.LargeRuller.RullerCount - 1;
            int SmallRuller = Dinfo.SmallRuller.RullerCount + 1;
            float RulerLen = Dinfo.LargeRuller.RullerLen;
            float RulerLenHalf = RulerLen / 2;
            float SmallRullerLen = Dinfo.SmallRuller.RullerLen;
            float SmallRullerLenHalf = SmallRullerLen / 2;
            float Thick = Dinfo.LargeRuller.Thickness;
            float SmallThick = Dinfo.SmallRuller.Thickness;

            // The corner of the axis box is the smaller of Start and End on each axis, shifted by
            // the matching Virt*min field. Every tick position is measured from these minimum
            // values.
            float Xmin = (float)Math.Min(Start.X, End.X) + VirtXmin;
            float Ymin = (float)Math.Min(Start.Y, End.Y) + VirtYmin;
            float Zmin = (float)Math.Min(Start.Z, End.Z) + VirtZmin;
            // The maximums are computed here, but the tick positions below are built only from the
            // minimum values.
            float Xmax = (float)Math.Max(Start.X, End.X) + VirtXMax;
            float Ymax = (float)Math.Max(Start.Y, End.Y) + VirtYMax;
            float Zmax = (float)Math.Max(Start.Z, End.Z) + VirtZMax;
            Brush Large = Dinfo.LargeRuller.RullerColor;
            Brush Small = Dinfo.SmallRuller.RullerColor;


            //XYZ軸のそれぞれで値を求める



            float CoreRange = 0;

            // Auto spacing: the axis length is divided by the number of large gaps. For example,
            // Start.X 0, End.X 100 and 5 large ticks give 100 / 4 = 25.
            if (!Dinfo.isRangeFix)
            {
                //目盛り全域を大目盛りの数で割る
                switch (DrawDirect)
                {
                    case Graph3DAxies.X:
                        CoreRange = (float)Math.Abs(End.X - Start.X) / LargeRuller;
                        break;
                    case Graph3DAxies.Y:
                        CoreRange = (float)Math.Abs(End.Y - Start.Y) / LargeRuller;
                        break;
                    case Graph3DAxies.Z:
                        CoreRange = (float)Math.Abs(End.Z - Start.Z) / LargeRuller;
                        break;
                }
            }
            else
            {
                // Fixed spacing: RangeValue is used directly as the distance between large ticks.
                CoreRange = (float)Dinfo.RangeValue;
            }

            // Zero spacing returns an empty list without drawing. This happens for a zero-length
            // axis, for axis A in auto mode (its CoreRange stays 0), or for a RangeValue of 0.
            if (CoreRange == 0) return Vectors;

            if (!Dinfo.isRangeFix)
            {
                float PosOne = 0;
                // LP runs from 0 to LargeRuller inclusive, giving LargeRuller + 1 large ticks.
                // Before each large tick after the first, the small ticks of the gap that ends
                // there are added first, so the returned list stays in ascending position order.
                for (int LP = 0; LP <= LargeRuller; LP++)
                {
                    if (LP != 0)
                    {
                        //ここでは、初回は走らない
                        float CoreOne = CoreRange / SmallRuller;
                        //目盛り全域を小目盛りの数で割ることで、小目盛りの間隔を割り出す
                        for (int SP = 1; SP < SmallRuller; SP++)
                        {
                            //まず、小目盛りの方から描画していく
                            Graph3DVector VecS = new Graph3DVector();
                            switch (DrawDirect)
                            {
                                case Graph3DAxies.X:
                                    // For example, Xmin 0, CoreRange 25, LP 2 and SP 1 give 0 + 25
                                    // + 5 = 30, the first small tick between the large ticks at 25
                                    // and 50.
                                    PosOne = Xmin + ((LP - 1) * CoreRange) + SP * CoreOne;
                                    VecS = new Graph3DVector(PosOne, Ymin, Zmin);
                                    break;
                                case Graph3DAxies.Y:
                                    PosOne = Ymin + ((LP - 1) * CoreRange) + SP * CoreOne;
                                    VecS = new Graph3DVector(Xmin, PosOne, Zmin);
                                    break;
                                case Graph3DAxies.Z:
                                    PosOne = Zmin + ((LP - 1) * CoreRange) + SP * CoreOne;
                                    VecS = new Graph3DVector(Xmin, Ymin, PosOne);
                                    break;
                                // Axis A never reaches this point in auto mode, because its
                                // CoreRange is 0 and the method has already returned.
                                case Graph3DAxies.A:
                                    break;
                            }

                            // Each position is recorded whether or not the small ruler is shown.
                            // This keeps the index pattern that DrawAxisRullerText depends on.
                            Vectors.Add(VecS);

                            if (Dinfo.SmallRuller.RullerShow)
                            {
                                //まず、小目盛りの方から描画していく
                                CoreRullerDrawLine3D(Dinfo.SmallRuller.RullerDirect1, VecS,
                                    SmallRullerLen, SmallRullerLenHalf, Small, DrawDirect, true, SmallThick);
                                CoreRullerDrawLine3D(Dinfo.SmallRuller.RullerDirect2, VecS,
                                    SmallRullerLen, SmallRullerLenHalf, Small, DrawDirect, false, SmallThick);
                            }
                        }
                    }

                    Graph3DVector Vec = new Graph3DVector();
                    switch (DrawDirect)
                    {
                        case Graph3DAxies.X:
                            // Large tick LP sits at Xmin + LP × CoreRange. When LP equals
                            // LargeRuller, this is one full axis length past Xmin.
                            PosOne = Xmin + LP * CoreRange;
                            Vec = new Graph3DVector(PosOne, Ymin, Zmin);
                            break;
                        case Graph3DAxies.Y:
                            PosOne = Ymin + LP * CoreRange;
                            Vec = new Graph3DVector(Xmin, PosOne, Zmin);
                            break;
                        case Graph3DAxies.Z:
                            PosOne = Zmin + LP * CoreRange;
                            Vec = new Graph3DVector(Xmin, Ymin, PosOne);
                            break;
                    }

                    // Large positions are also recorded whether or not the large ruler is shown.
                    Vectors.Add(Vec);

                    if (Dinfo.LargeRuller.RullerShow)
                    {
                        //大目盛りの方を描画させる
                        CoreRullerDrawLine3D(Dinfo.LargeRuller.RullerDirect1, Vec, RulerLen,
                            RulerLenHalf, Large, DrawDirect, true, Thick);
                        CoreRullerDrawLine3D(Dinfo.LargeRuller.RullerDirect2, Vec, RulerLen,
                            RulerLenHalf, Large, DrawDirect, false, Thick);
                    }
                }
            }
            else
            {
                //***全量÷大目盛りの数分(i)だけ処理をぶん回す
                float PosOne = 0;
                // MaxLP stays 0 for axis A, so in that case the loop runs only once, for LP 0.
                int MaxLP = 0;
                switch (DrawDirect)
                {
                    case Graph3DAxies.X:
                        // The number of large gaps is rounded up, so the ticks can reach past the
                        // axis end. For example, a length of 95 with RangeValue 10 gives 10, so LP
                        // runs from 0 to 10 (eleven large positions, up to 100). The checks below
                        // discard positions past the bound.
                        MaxLP = (int)Math.Ceiling(((float)Math.Abs((End.X - Start.X)) / Dinfo.RangeValue));
                        break;
                    case Graph3DAxies.Y:
                        MaxLP = (int)Math.Ceiling(((float)Math.Abs((End.Y - Start.Y)) / Dinfo.RangeValue));
                        break;
                    case Graph3DAxies.Z:
                        MaxLP = (int)Math.Ceiling(((float)Math.Abs((End.Z - Start.Z)) / Dinfo.RangeValue));
                        break;
                }

                for (int LP = 0; LP <= MaxLP; LP++)
                {
                    if (LP != 0)
                    {
                        //ここでは、初回は走らない
                        float CoreOne = CoreRange / SmallRuller;
                        //目盛り全域を小目盛りの数で割ることで、小目盛りの間隔を割り出す
                        for (int SP = 1; SP < SmallRuller; SP++)
                        {
                            //まず、小目盛りの方から描画していく
                            Graph3DVector VecS = new Graph3DVector();
                            switch (DrawDirect)
                            {
                                case Graph3DAxies.X:
                                    PosOne = Xmin + ((LP - 1) * CoreRange) + SP * CoreOne;
                                    // A small position beyond VirtXMax is neither recorded nor
                                    // drawn. Because positions only grow, every later one is
                                    // dropped too, and the dropped entries are always at the end
                                    // of the list.
                                    if (VirtXMax < PosOne) continue;
                                    VecS = new Graph3DVector(PosOne, Ymin, Zmin);
                                    break;
                                case Graph3DAxies.Y:
                                    PosOne = Ymin + ((LP - 1) * CoreRange) + SP * CoreOne;
                                    if (VirtYMax < PosOne) continue;
                                    VecS = new Graph3DVector(Xmin, PosOne, Zmin);
                                    break;
                                case Graph3DAxies.Z:
                                    PosOne = Zmin + ((LP - 1) * CoreRange) + SP * CoreOne;
                                    if (VirtZMax < PosOne) continue;
                                    VecS = new Graph3DVector(Xmin, Ymin, PosOne);
                                    break;
                                case Graph3DAxies.A:
                                    break;
                            }

                            Vectors.Add(VecS);

                            if (Dinfo.SmallRuller.RullerShow)
                            {
                                //まず、小目盛りの方から描画していく
                                CoreRullerDrawLine3D(Dinfo.SmallRuller.RullerDirect1, VecS,
                                    SmallRullerLen, SmallRullerLenHalf, Small, DrawDirect, true, SmallThick);
                                CoreRullerDrawLine3D(Dinfo.SmallRuller.RullerDirect2, VecS,
                                    SmallRullerLen, SmallRullerLenHalf, Small, DrawDirect, false, SmallThick);
                            }
                        }
                    }

                    Graph3DVector Vec = new Graph3DVector();
                    switch (DrawDirect)
                    {
                        case Graph3DAxies.X:
                            PosOne = Xmin + LP * CoreRange;
                            // The continue here moves on to the next LP. With a positive
                            // RangeValue, all later positions are larger still and fail the same
                            // check.
                            if (VirtXMax < PosOne) continue;
                            Vec = new Graph3DVector(PosOne, Ymin, Zmin);
                            break;
                        case Graph3DAxies.Y:
                            PosOne = Ymin + LP * CoreRange;
                            if (VirtYMax < PosOne) continue;
                            Vec = new Graph3DVector(Xmin, PosOne, Zmin);
                            break;
                        case Graph3DAxies.Z:
                            PosOne = Zmin + LP * CoreRange;
                            if (VirtZMax < PosOne) continue;
                            Vec = new Graph3DVector(Xmin, Ymin, PosOne);
                            break;
                    }

                    Vectors.Add(Vec);

                    if (Dinfo.LargeRuller.RullerShow)
                    {
                        //大目盛りの方を描画させる
                        CoreRullerDrawLine3D(Dinfo.LargeRuller.RullerDirect1, Vec, RulerLen,
                            RulerLenHalf, Large, DrawDirect, true, Thick);
                        CoreRullerDrawLine3D(Dinfo.LargeRuller.RullerDirect2, Vec, RulerLen,
                            RulerLenHalf, Large, DrawDirect, false, Thick);
                    }
                }
            }
            // The list holds the positions in the order they were added. DrawAxisRullerText
            // expects this order.
            return Vectors;
        }

        /// <summary>
        /// 各データ値から求められた座標からY軸の基準位置まで縦線を描画させる
        /// </summary>
        /// <param name="Values">DrawDataValue3Ds</param>
        /// <param name="DrawPen">描画線色</param>
        /// <param name="XReverse">X軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="YReverse">Y軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="ZReverse">Z軸位置は左右反転するか（0.50は真ん中判定）</param>
        public void Draw3DLineBars(List<DataPoint3Ds> Values, Pen DrawPen, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            Graph3DVector TopVec = new Graph3DVector();
            Graph3DVector BaseVec = new Graph3DVector();
            // Each DataPoint3Ds is one series at a single Z value. A series whose Z lies outside
            // the inclusive visible range is skipped whole.
            for (int LPZ = 0; LPZ < Values.Count; LPZ++)
            {
                DataPoint3Ds pListData = Values[LPZ];
                if (ValZmin <= pListData.ZData && ValZMax >= pListData.ZData) { } else { continue; }

                for (int LPX = 0; LPX < pListData.ValueDatas.Count; LPX++)
                {
                    DataPoint3D PosValue = pListData.ValueDatas[LPX];
                    // Points outside the visible X range are skipped, not clamped.
                    if (ValXmin <= PosValue.XData && ValXMax >= PosValue.XData) { } else { continue; }
                    TopVec.X = PosValue.XData;
                    // Normal Y: a value above ValYMax is cut down to ValYMax, and a value below
                    // ValYmin is skipped. For example, with a range of 0..100, Y 150 draws up to
                    // 100 and Y −5 draws nothing.
                    if (!YReverse)
                    {
                        if (ValYMax < PosValue.YData) TopVec.Y = ValYMax; else TopVec.Y = PosValue.YData;
                        if (ValYmin > PosValue.YData) continue;
                    }
                    else
                    {
                        // Reversed Y mirrors this: a value below ValYmin is raised to ValYmin, and
                        // a value above ValYMax is skipped.
                        if (ValYmin > PosValue.YData) TopVec.Y = ValYmin; else TopVec.Y = PosValue.YData;
                        if (ValYMax < PosValue.YData) continue;
                    }
                    TopVec.Z = pListData.ZData;
                    PointF P1 = ValueDataTransPointF(TopVec, XReverse, YReverse, ZReverse);

                    BaseVec.X = PosValue.XData;
                    // The other end of each bar is the baseline: ValYmin normally, or ValYMax when
                    // Y is reversed. The line runs straight up or down between the same X and Z.
                    if (!YReverse)
                    {
                        BaseVec.Y = ValYmin;
                    }
                    else
                    {
                        BaseVec.Y = ValYMax;
                    }
                    BaseVec.Z = pListData.ZData;
                    PointF P2 = ValueDataTransPointF(BaseVec, XReverse, YReverse, ZReverse);
                    DrawLine(DrawPen, P1, P2, false);
                }
            }
        }

        /// <summary>
        /// 各データ値から求められた座標を順に結ぶ折れ線を描画させる（Y軸の表示範囲で切り取る）
        /// </summary>
        /// <param name="Values">DrawDataValue3Ds</param>
        /// <param name="DrawPen">描画線色</param>
        /// <param name="XReverse">X軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="YReverse">Y軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="ZReverse">Z軸位置は左右反転するか（0.50は真ん中判定）</param>
        public void Draw3DLines(List<DataPoint3Ds> Values, Pen DrawPen, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            for (int LPZ = 0; LPZ < Values.Count; LPZ++)
            {
                DataPoint3Ds pListData = Values[LPZ];
                if (ValZmin <= pListData.ZData && ValZMax >= pListData.ZData) { } else { continue; }

                // Walks through pairs of neighboring points. A series with fewer than two points
                // draws nothing.
                for (int LPX = 0; LPX < pListData.ValueDatas.Count - 1; LPX++)
                {
                    DataPoint3D StartValue = pListData.ValueDatas[LPX];
                    DataPoint3D EndValue = pListData.ValueDatas[LPX + 1];
                    // A segment is dropped if either end lies outside the visible X range. Only Y
                    // is clipped below.
                    if (ValXmin <= StartValue.XData && ValXMax >= StartValue.XData) { } else { continue; }
                    if (ValXmin <= EndValue.XData && ValXMax >= EndValue.XData) { } else { continue; }

                    float scaley_Start = StartValue.YData, scaley_End = EndValue.YData;
                    float scalex_Start = StartValue.XData, scalex_End = EndValue.XData;
                    float srs = scaley_Start, sre = scaley_End;
                    float sxs = scalex_Start, sxe = scalex_End;

                    // Y clipping by linear interpolation. If both ends are above ValYMax, the
                    // segment is dropped. Otherwise the start moves to where the segment crosses
                    // ValYMax. For example, start (0,150), end (10,50) and max 100 give x =
                    // (100−150) × 10 / (50−150) + 0 = 5, so the start becomes (5,100).
                    if (ValYMax < StartValue.YData)
                    {
                        if (ValYMax < EndValue.YData) continue;
                        sxs = (ValYMax - scaley_Start) * (scalex_End - scalex_Start) / (scaley_End - scaley_Start) + scalex_Start;
                        srs = ValYMax;
                    }
                    else if (ValYmin > StartValue.YData)
                    {
                        // Both ends below ValYmin drops the segment. Otherwise the start moves to
                        // where the segment crosses ValYmin.
                        if (ValYmin > EndValue.YData) continue;
                        sxs = (ValYmin - scaley_Start) * (scalex_End - scalex_Start) / (scaley_End - scaley_Start) + scalex_Start;
                        srs = ValYmin;
                    }

                    // The end is clipped the same way, using the original endpoints. A segment
                    // that runs from above ValYMax to below ValYmin is cut at both ends. In every
                    // clipping branch the two Y values lie on opposite sides of the bound, so the
                    // denominator is never zero.
                    if (ValYMax < EndValue.YData)
                    {
                        sxe = (ValYMax - scaley_Start) * (scalex_End - scalex_Start) / (scaley_End - scaley_Start) + scalex_Start;
                        sre = ValYMax;
                    }
                    else if (ValYmin > EndValue.YData)
                    {
                        sxe = (ValYmin - scaley_Start) * (scalex_End - scalex_Start) / (scaley_End - scaley_Start) + scalex_Start;
                        sre = ValYmin;
                    }

                    // Both ends use the series Z, so each polyline lies in a plane of constant Z.
                    PointF P1_ = ValueDataTransPointF(new Graph3DVector(sxs, srs, pListData.ZData), XReverse, YReverse, ZReverse);
                    PointF P2_ = ValueDataTransPointF(new Graph3DVector(sxe, sre, pListData.ZData), XReverse, YReverse, ZReverse);
                    DrawLine(DrawPen, P1_, P2_, false);
                }
            }
        }

        #region BarGraph: Axis Line
        /// <summary>
        /// 補間値を考慮したZ-Y平面で直線をデータ値から求め出し描画します
        /// </summary>
        /// <param name="StartValue">開始値オブジェクト</param>
        /// <param name="EndValue">終了値オブジェクト</param>
        /// <param name="ZData">Z軸の座標（値）</param>
        /// <param name="DrawPen">描画するペン</param>
        /// <param name="XReverse">X軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="YReverse">Y軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="ZReverse">Z軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="isDrawLine">線を描画するかどうかを判定する関数（nullの場合は常に描画する）</param>
        public void Draw3DAxisZLine(DataPoint3D StartValue, DataPoint3D EndValue, float ZData,
            Pen DrawPen, bool XReverse = false, bool YReverse = false, bool ZReverse = false, Func<PointF, PointF, DataPoint3D, DataPoint3D, bool> isDrawLine = null)
        {
            // The same X rejection and Y clipping as in Draw3DLines, for a single segment at the
            // given ZData. Returning early draws nothing.
            if (ValXmin <= StartValue.XData && ValXMax >= StartValue.XData){}else{return;}
            if (ValXmin <= EndValue.XData && ValXMax >= EndValue.XData){}else{return;}

            float scaley_Start = StartValue.YData, scaley_End = EndValue.YData;
            float scalex_Start = StartValue.XData, scalex_End = EndValue.XData;
            float srs = scaley_Start, sre = scaley_End;
            float sxs = scalex_Start, sxe = scalex_End;

            // Start above ValYMax: give up if the end is above too, or else move the start to
            // where the segment crosses ValYMax.
            if (ValYMax < StartValue.YData)
            {
                if (ValYMax < EndValue.YData) return;
                sxs = (ValYMax - scaley_Start) * (scalex_End - scalex_Start) / (scaley_End - scaley_Start) + scalex_Start; 
                srs = ValYMax;
            }
            else if (ValYmin > StartValue.YData)
            {
                if (ValYmin > EndValue.YData) return;
                sxs = (ValYmin - scaley_Start) * (scalex_End - scalex_Start) / (scaley_End - scaley_Start) + scalex_Start;
                srs = ValYmin;
            }

            // The end is clipped against the original start and end values, so both ends can be
            // moved.
            if (ValYMax < EndValue.YData)
            {
                sxe = (ValYMax - scaley_Start) * (scalex_End - scalex_Start) / (scaley_End - scaley_Start) + scalex_Start;  
                sre = ValYMax;
            }
            else if (ValYmin > EndValue.YData)
            {
                sxe = (ValYmin - scaley_Start) * (scalex_End - scalex_Start) / (scaley_End - scaley_Start) + scalex_Start; 
                sre = ValYmin;
            }

            PointF P1_ = ValueDataTransPointF(new Graph3DVector(sxs, srs, ZData),XReverse,YReverse,ZReverse);
            PointF P2_ = ValueDataTransPointF(new Graph3DVector(sxe, sre, ZData),XReverse,YReverse,ZReverse);

            // The optional predicate gets the projected screen points together with the original,
            // unclipped data points. If it returns false, the line is not drawn.
            if (isDrawLine == null)
                DrawLine(DrawPen, P1_, P2_,false);
            else
            {
                if(isDrawLine(P1_,P2_,StartValue,EndValue)) DrawLine(DrawPen, P1_, P2_,false);
            }
        }
        #endregion
        /// <summary>
        /// Color取得機（0～1）：青→緑→黄→赤
        /// </summary>
        /// <param name="k">0～1の間で値を入れて処理を行う</param>
        /// <returns>色（青→緑→黄→赤）</returns>
        public Color PseudoColor(double k)
        {
            // Values outside 0..1 are clamped. A NaN value fails both comparisons and stays NaN.
            if (k < 0.0) k = 0.0;
            if (k > 1.0) k = 1.0;
            // 0.0<=k<=1.0
            double r, g, b;
            r = g = b = 0.0;
            // Four bands, each 0.25 wide. The color goes from blue up through cyan to green, then
            // down to yellow by adding red, then to red by removing green. For example, k 0.6
            // gives r 0.4, g 1 and b 0, which is (102,255,0). k 0 gives pure blue and k 1 gives
            // pure red.
            if (k < 0.25)
            {
                r = 0.0;
                g = 4.0 * k;
                b = 1.0;
            }
            else if (k < 0.5)
            {
                r = 0.0;
                g = 1.0;
                b = 1.0 - 4.0 * (k - 0.25);
            }
            else if (k < 0.75)
            {
                r = 4.0 * (k - 0.5);
                g = 1.0;
                b = 0.0;
            }
            else
            {
                r = 1.0;
                g = 1.0 - 4.0 * (k - 0.75);
                b = 0.0;
            }
            // The cast drops the fraction. For example, 0.999 × 255 = 254.745 becomes 254.
            byte cr = (byte)(r * 255.0);
            byte cg = (byte)(g * 255.0);
            byte cb = (byte)(b * 255.0);
            // This overload of FromArgb sets alpha to 255, so the colors are fully opaque.
            return Color.FromArgb(cr, cg, cb);
        }

        /// <summary>
        /// Color取得機（最小値以上～最大値以下）：青→緑→黄→赤
        /// </summary>
        /// <param name="Value">最小値から最大値までの値</param>
        /// <param name="Min">最小値</param>
        /// <param name="Max">最大値</param>
        /// <returns>値から求められた色</returns>
        public Color PseudoColor(double Value, double Min, double Max)
        {
            // Clamps Value to the range and turns it into a fraction. For example, Min 10, Max 30
            // and Value 25 give 0.75, which is yellow (255,255,0). When Max equals Min the
            // division is 0/0, which gives NaN.
            if (Value < Min) Value = Min;
            if (Value > Max) Value = Max;
            double k = (double)(Value - Min) / (Max - Min);
            return PseudoColor(k);
        }

        /// <summary>
        /// Y値を現在の表示データ値空間の範囲内での割合（0～1）に変換する
        /// </summary>
        /// <param name="YValue">Y値</param>
        /// <param name="YReverse">Y軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <returns>範囲内での割合</returns>
        public float YTransScale(float YValue, bool YReverse)
        {
            // Returns 0 at ValYmin and 1 at ValYMax. The result is not clamped here; PseudoColor
            // clamps it. For example, with a range of 0..200, Y 50 gives 0.25.
            if (!YReverse)
            {
                return (YValue - ValYmin) / (ValYMax - ValYmin);
            }
            else
            {
                // Reversed: ValYMax maps to 0 and ValYmin to 1. In the same example, (50−200) /
                // (0−200) = 0.75.
                return (YValue - ValYMax) / (ValYmin - ValYMax);
            }
        }

        /// <summary>
        /// 範囲内の位置に応じた色をブラシで取得する
        /// </summary>
        /// <param name="YValue">Y値</param>
        /// <param name="YReverse">Y軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <returns>現在Viewの表示座標空間位置から求められた疑似カラー値のブラシ</returns>
        public Brush AutoBrush(float YValue, bool YReverse = false)
        {
            // Each call creates a new SolidBrush that this code does not keep, so disposing it is
            // left to the caller.
            return new SolidBrush(PseudoColor(YTransScale(YValue, YReverse)));
        }
        /// <summary>
        /// 範囲内の位置に応じた色をブラシで取得する
        /// </summary>
        /// <param name="YValue1">Y値</param>
        /// <param name="YValue2">Y値　2</param>
        /// <param name="YReverse">Y軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <returns>(YValue1 + YValue2) / 2から求められた現在Viewの表示座標空間位置から求められた疑似カラー値のブラシ</returns>
        public Brush AutoBrush(float YValue1,float YValue2,bool YReverse = false)
        {
            // Colors by the average of the two values. For example, 40 and 60 color as 50.
            return AutoBrush((YValue1 + YValue2) / 2,YReverse);
        }
        /// <summary>
        /// 範囲内の位置に応じた色をブラシで取得する
        /// </summary>
        /// <param name="YValue1">Y値</param>
        /// <param name="YValue2">Y値　2</param>
        /// <param name="YValue3">Y値　3</param>
        /// <param name="YReverse">Y軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <returns>(YValue1 + YValue2 + YValue3) / 3から求められた現在Viewの表示座標空間位置から求められた疑似カラー値のブラシ</returns>
        public Brush AutoBrush(float YValue1, float YValue2, float YValue3,bool YReverse = false)
        {
            // Colors by the average of the three values.
            return AutoBrush((YValue1 + YValue2 + YValue3) / 3, YReverse);
        }

        /// <summary>
        /// Circleを各データ値から求められた座標から描画させる
        /// </summary>
        /// <param name="Values">DrawDataValue3Ds</param>
        /// <param name="DrawPen">描画線色</param>
        /// <param name="FillColor">塗り潰し色</param>
        /// <param name="Diameter">直径</param>
        /// <param name="XReverse">X軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="YReverse">Y軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="ZReverse">Z軸位置は左右反転するか（0.50は真ん中判定）</param>
        public void Draw3DEllipses(List<DataPoint3Ds> Values, Pen DrawPen, Brush FillColor, float Diameter,bool XReverse = false, bool YReverse = false, bool ZReverse= false)
        {
            // A null or empty list draws nothing.
            if (Values == null) return;
            if (Values.Count == 0) return;
            // Dia is the radius. The ellipse calls take the top-left corner, so the center is
            // moved back by the radius on both axes.
            float Dia = Diameter / 2;
            Graph3DVector Vec = new Graph3DVector();
            foreach (DataPoint3Ds DataValue in Values)
            {
                // Every point must lie inside the inclusive visible range on all three axes.
                // Nothing is clamped; points outside are skipped.
                if (ValZmin <= DataValue.ZData && ValZMax >= DataValue.ZData){}else{continue;}

                foreach (DataPoint3D PosValue in DataValue.ValueDatas)
                {
                    if (ValXmin <= PosValue.XData && ValXMax >= PosValue.XData){}else{continue;}
                    if (ValYmin <= PosValue.YData && ValYMax >= PosValue.YData){}else{continue;}
                    Vec.X = PosValue.XData;
                    Vec.Y = PosValue.YData;
                    Vec.Z = DataValue.ZData;
                    PointF aP1 = ValueDataTransPointF(Vec,XReverse,YReverse,ZReverse);
                    // The fill is drawn first and the outline after it, so the outline sits on
                    // top.
                    FillEllipse(FillColor, aP1.X - Dia, aP1.Y - Dia, Diameter);
                    DrawEllipse(DrawPen, aP1.X - Dia, aP1.Y - Dia, Diameter);
                }
            }
        }
        /// <summary>
        /// 各データ値から求められた座標から高さを原点方向に伸びた直方体底面を描画させる
        /// </summary>
        /// <param name="Values">DrawDataValue3Ds</param>
        /// <param name="DrawPen">描画線色</param>
        /// <param name="FillColor">塗り潰し色</param>
        /// <param name="Width_X">数線の幅</param>
        /// <param name="XReverse">X軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="YReverse">Y軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="ZReverse">Z軸位置は左右反転するか（0.50は真ん中判定）</param>
        public void Draw3DBarPlanes(List<DataPoint3Ds> Values, Pen DrawPen, Brush FillColor, float Width_X, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            if (Values == null) return;
            if (Values.Count == 0) return;
            // The working flags only set the order in which bars are visited. Each one is flipped
            // when the matching camera coordinate is zero or positive. Draw3DBarPlane still
            // receives the original flags for projection.
            bool wZReverse = ZReverse;
            bool wXReverse = XReverse;
            if (CamPosition.Z >= 0.0) wZReverse = !wZReverse;
            if (CamPosition.X >= 0.0) wXReverse = !wXReverse;
            int LPZ, LPZMax, LPZPlus;
            // When set, the series are visited from index 0 upward; otherwise from the last index
            // down. For example, with ZReverse false and CamPosition.Z 5, the flag flips to true,
            // so 3 series are visited as 0, 1, 2.
            if (wZReverse)
            {
                LPZ = 0;
                LPZMax = Values.Count;
                LPZPlus = 1;
            }
            else
            {
                LPZ = Values.Count-1;
                LPZMax = -1;
                LPZPlus =  -1;
            }

            int LPXMAX,LPX,LPXPlus;
            // The loop stops when the index reaches the end value, which is Count going up or −1
            // going down.
            for (; LPZ != LPZMax; LPZ += LPZPlus)
            {
                DataPoint3Ds pListData = Values[LPZ];
                if (ValZmin <= pListData.ZData && ValZMax >= pListData.ZData) { } else { continue; }

                // The points within each series are ordered the same way, using the working X
                // flag.
                if (wXReverse)
                {
                    LPX = 0;
                    LPXMAX = pListData.ValueDatas.Count;
                    LPXPlus = 1;
                }
                else
                {
                    LPX = pListData.ValueDatas.Count-1;
                    LPXMAX = -1;
                    LPXPlus = -1;
                }
                for (; LPX != LPXMAX; LPX += LPXPlus)
                {
                    DataPoint3D PosValue = pListData.ValueDatas[LPX];
                    if (ValXmin <= PosValue.XData && ValXMax >= PosValue.XData) { } else { continue; }
                    float scale_Y;
                    // The same Y clamp or skip rule as in Draw3DLineBars. The face is drawn up to
                    // the clamped height.
                    if (!YReverse)
                    {
                        if (ValYMax < PosValue.YData) scale_Y = ValYMax; else scale_Y = PosValue.YData;
                        if (ValYmin > PosValue.YData) continue;
                    }
                    else
                    {
                        if (ValYmin > PosValue.YData) scale_Y = ValYmin; else scale_Y = PosValue.YData;
                        if (ValYMax < PosValue.YData) continue;
                    }
                    Draw3DBarPlane(PosValue.XData, scale_Y, pListData.ZData, DrawPen, FillColor, Width_X,
                        XReverse, YReverse, ZReverse);
                }
            }
        }

        /// <summary>
        ///  3DPlaneを描画（３Dの表示に使う）Zは奥行き方向
        /// </summary>
        /// <param name="Xpos">X軸位置</param>
        /// <param name="Ypos">Y軸位置（高さ）</param>
        /// <param name="Zpos">Z軸位置</param>
        /// <param name="DrawPen">描画色</param>
        /// <param name="FillColor">塗り潰し色</param>
        /// <param name="Width_X">X方向の幅</param>
        /// <param name="XReverse">X軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="YReverse">Y軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="ZReverse">Z軸位置は左右反転するか（0.50は真ん中判定）</param>
        public void Draw3DBarPlane(float Xpos, float Ypos, float Zpos, Pen DrawPen, Brush FillColor, float Width_X,bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            float xmax;
            // The face is Width_X wide, centered on Xpos, and cut to the visible X range. For
            // example, Xpos 1, width 4 and ValXmin 0 give a left edge cut from −1 to 0 and a right
            // edge at 3.
            if (Xpos + Width_X / 2 > ValXMax) xmax = ValXMax; else xmax = Xpos + Width_X / 2;
            float xmin;
            if (Xpos - Width_X / 2 < ValXmin) xmin = ValXmin; else xmin = Xpos - Width_X / 2;
            float DefY;
            // The bottom edge sits at the baseline: ValYmin normally, or ValYMax when Y is
            // reversed.
            if (!YReverse)
            {
                DefY = ValYmin;
            }
            else
            {
                DefY = ValYMax;
            }
            // The four corners go in the order bottom-left, bottom-right, top-right, top-left, all
            // at Zpos, so they outline a flat rectangle facing along Z.
            PointF P1 = ValueDataTransPointF(new Graph3DVector(xmin, DefY, Zpos),XReverse,YReverse,ZReverse);
            PointF P2 = ValueDataTransPointF(new Graph3DVector(xmax, DefY, Zpos), XReverse, YReverse, ZReverse);
            PointF P3 = ValueDataTransPointF(new Graph3DVector(xmax, Ypos, Zpos), XReverse, YReverse, ZReverse);
            PointF P4 = ValueDataTransPointF(new Graph3DVector(xmin, Ypos, Zpos), XReverse, YReverse, ZReverse);

            // The rectangle is filled with FillColor and outlined with DrawPen in a single call.
            DrawPolygon(FillColor, P1, P2, P3, P4, DrawPen);
        }

        /// <summary>
        /// 各データ値から求められた座標から高さを原点方向に伸びた直方体を描画させる
        /// </summary>
        /// <param name="Values">DrawDataValue3Ds</param>
        /// <param name="DrawPen">描画線色</param>
        /// <param name="FillColor">塗り潰し色</param>
        /// <param name="Width_X">数線の幅X</param>
        /// <param name="Width_Z">数線の幅Z</param>
        /// <param name="XReverse">X軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="YReverse">Y軸位置は左右反転するか（0.50は真ん中判定）</param>
        /// <param name="ZReverse">Z軸位置は左右反転するか（0.50は真ん中判定）</param>
        public void Draw3DBarCubes(List<DataPoint3Ds> Values, Pen DrawPen, Brush FillColor, float Width_X, float Width_Z, 
            bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // A null or empty list draws nothing.
            if (Values == null) return;
            if (Values.Count == 0) return;
            bool wZReverse = ZReverse;
            bool wXReverse = XReverse;

            // As in Draw3DBarPlanes, the camera position sets the visiting order. Each working
            // flag flips when the matching camera coordinate is zero or positive.
            if (CamPosition.Z >= 0.0) wZReverse = !wZReverse;
            if (CamPosition.X >= 0.0) wXReverse = !wXReverse;
            int LPZ, LPZMax,LPZPlus;

            // Same visiting order as Draw3DBarPlanes: ascending indexes when the working flag is
            // set, descending otherwise.
            if (wZReverse)
            {
                LPZ = 0;
                LPZMax = Values.Count;
                LPZPlus = 1;
            }
            else
            {
                LPZ = Values.Count-1;
                LPZMax = -1;
                LPZPlus = -1;
            }
            int LPXMAX,LPX,LPXPlus;
            for (; LPZ != LPZMax; LPZ += LPZPlus)
            {
                DataPoint3Ds pListData = Values[LPZ];
                if (ValZmin <= pListData.ZData && ValZMax >= pListData.ZData) { } else { continue; }

                if (wXReverse)
                {
                    LPX = 0;
                    LPXMAX = pListData.ValueDatas.Count;
                    LPXPlus = 1;
                }
                else
                {
                    LPX = pListData.ValueDatas.Count - 1;
                    LPXMAX = -1;
                    LPXPlus = -1;
                }
                for (; LPX != LPXMAX; LPX += LPXPlus)
                {
                    DataPoint3D PosValue = pListData.ValueDatas[LPX];
                    if (ValXmin <= PosValue.XData && ValXMax >= PosValue.XData) { } else { continue; }
                    float scale_Y;

                    // The same Y clamp or skip rule as in Draw3DBarPlanes.
                    if (!YReverse)
                    {
                        if (ValYMax < PosValue.YData) scale_Y = ValYMax; else scale_Y = PosValue.YData;
                        if (ValYmin > PosValue.YData) continue;
                    }
                    else
                    {
                        if (ValYmin > PosValue.YData) scale_Y = ValYmin; else scale_Y = PosValue.YData;
                        if (ValYMax < PosValue.YData) continue;
                    }
                    // Unlike the flat-face version, this call passes the working order flags along
                    // with the original reverse flags and the depth width Width_Z.
                    Draw3DBarCube(PosValue.XData, scale_Y, pListData.ZData, DrawPen, FillColor, Width_X, Width_Z, wZReverse, wXReverse,
                        XReverse, YReverse, ZReverse);
                }
            }
        }
    }
}
