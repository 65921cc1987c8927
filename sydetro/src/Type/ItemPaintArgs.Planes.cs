/*
 * Draws the filled axis planes, their grid lines and the axis lines of a 3D chart, and maps
 * between screen points and the chart's virtual and value coordinates. Each plane sits on one face
 * of the box bounded by the VirtXmin..VirtXMax, VirtYmin..VirtYMax and VirtZmin..VirtZMax fields.
 * An axis's isReverse flag picks the face at that axis's maximum, and otherwise the face at its
 * minimum. DrawXYZPlanes stores the three AxisPlane objects in XPlane, YPlane and ZPlane.
 * PlanePoints, PlaneDataPoint and DrawPlaneGraidLine then read those fields, so DrawXYZPlanes has
 * to run before them for the right faces to be used. Corner points are projected through
 * Vector3TransPointF, and lines, polygons and text are drawn with DrawLine3D, DrawPolygon and
 * DrawText.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        #region Gain Point Value

        /// <summary>
        /// This returns the four screen corners of the plane normal to Norm, in the same order
        /// DrawPlanes uses for A, P, Q and Y. The reverse flag for each case is read from the
        /// plane field of the axis being asked for: X uses XPlane, Y uses YPlane and Z uses
        /// ZPlane. Graph3DAxies.A, and any value not handled, gives an empty list.
        /// </summary>
        public List<PointF> PlanePoints(Graph3DAxies Norm)
        {
            List<PointF> RetVal = new List<PointF>();

            // rev stays false when the matching plane field is null, so with no plane set the
            // corners come from the face at that axis's minimum, the same face a non-reversed
            // plane gives.
            bool rev = false;
            switch (Norm)
            {
                case Graph3DAxies.X:
                    if (this.XPlane != null) rev = this.XPlane.isReverse;
                    if (!rev)
                    {
                        // The corners go round the X face with only one of Y or Z changing per
                        // step, (Ymin,Zmin) to (YMax,Zmin) to (YMax,ZMax) to (Ymin,ZMax).
                        // Neighbouring points therefore share an edge, and a polygon through them
                        // in list order does not cross itself.
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax)));
                    }
                    else
                    {
                        // The reversed face lies at VirtXMax and keeps the same corner order as
                        // the face at VirtXmin.
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax)));
                    }
                    break;
                case Graph3DAxies.Y:
                    if (this.YPlane != null) rev = this.YPlane.isReverse;
                    if (!rev)
                    {
                        // On the Y face the walk changes Z first and then X, (Xmin,Zmin) to
                        // (Xmin,ZMax) to (XMax,ZMax) to (XMax,Zmin).
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin)));
                    }
                    else
                    {
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin)));
                    }
                    break;
                case Graph3DAxies.Z:
                    if (this.ZPlane != null) rev = this.ZPlane.isReverse;
                    if (!rev)
                    {
                        // On the Z face the walk changes X first and then Y, (Xmin,Ymin) to
                        // (XMax,Ymin) to (XMax,YMax) to (Xmin,YMax).
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin)));
                    }
                    else
                    {
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax)));
                        RetVal.Add(this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax)));
                    }
                    break;
                // No face is normal to A, so nothing is added and the caller gets a list of zero
                // points.
                case Graph3DAxies.A:
                    break;
            }
            return RetVal;
        }

        /// <summary>
        /// Projects a screen point onto the box face normal to AxisType and converts it into data
        /// values. When the matching plane is reversed the face is at the axis maximum. Otherwise,
        /// and also when no plane is set, it is at the minimum, the same face PlanePoints and
        /// DrawPlanes use. PointFTransVector3 receives the axis and that face's fixed virtual
        /// coordinate and gives a virtual vector. PointTransValue then turns that vector into
        /// values, applying the InvX, InvY and InvZ flags. The method returns false only for an
        /// AxisType other than X, Y or Z.
        /// </summary>
        public bool PlaneDataPoint(PointF MousePoint, Graph3DAxies AxisType, ref Graph3DVector Result, bool InvX = false, bool InvY = false, bool InvZ = false)
        {
            bool Result1 = true;
            Graph3DVector ToData = default(Graph3DVector);
            switch (AxisType)
            {
                case Graph3DAxies.X:
                    if (this.XPlane != null)
                    {

                        // A reversed X plane lies at VirtXMax, so the point is projected onto the
                        // plane at that X.
                        if (this.XPlane.isReverse)
                        {
                            ToData = PointFTransVector3(MousePoint, Graph3DAxies.X, this.VirtXMax);
                        }
                        else
                        {
                            ToData = PointFTransVector3(MousePoint, Graph3DAxies.X, this.VirtXmin);
                        }
                    }
                    else
                    {
                        // With no X plane stored the minimum face is used, as PlanePoints does for
                        // a null plane.
                        ToData = PointFTransVector3(MousePoint, Graph3DAxies.X, this.VirtXmin);
                    }
                    break;
                case Graph3DAxies.Y:
                    if (this.YPlane != null)
                    {
                        if (this.YPlane.isReverse)
                        {
                            ToData = PointFTransVector3(MousePoint, Graph3DAxies.Y, this.VirtYMax);
                        }
                        else
                        {
                            ToData = PointFTransVector3(MousePoint, Graph3DAxies.Y, this.VirtYmin);
                        }
                    }
                    else
                    {
                        ToData = PointFTransVector3(MousePoint, Graph3DAxies.Y, this.VirtYmin);
                    }
                    break;
                case Graph3DAxies.Z:
                    if (this.ZPlane != null)
                    {
                        if (this.ZPlane.isReverse)
                        {
                            ToData = PointFTransVector3(MousePoint, Graph3DAxies.Z, this.VirtZMax);
                        }
                        else
                        {
                            ToData = PointFTransVector3(MousePoint, Graph3DAxies.Z, this.VirtZmin);
                        }
                    }
                    else
                    {
                        ToData = PointFTransVector3(MousePoint, Graph3DAxies.Z, this.VirtZmin);
                    }
                    break;
                // For A or any other value ToData keeps its default value, yet Result is still
                // written below from PointTransValue of that default. Callers should read Result
                // only after a true return.
                default: Result1 = false; break;
            }
            Result = PointTransValue(ToData, InvX, InvY, InvZ);

            return Result1;
        }

        /// <summary>
        /// Picks the face and converts the point in the same way as the overload without LogInfo.
        /// Afterwards, each axis whose LogInfo has isLog set gets its Result component replaced by
        /// a logarithmic conversion of the virtual coordinate.
        /// </summary>
        public bool PlaneDataPoint(PointF MousePoint, Graph3DAxies AxisType, ref Graph3DVector Result, LogInfo Xinfo, LogInfo Yinfo, LogInfo Zinfo, bool InvX = false, bool InvY = false, bool InvZ = false)
        {
            bool Result1 = true;
            Graph3DVector ToData = default(Graph3DVector);
            switch (AxisType)
            {
                case Graph3DAxies.X:
                    if (this.XPlane != null)
                    {

                        // The face chosen here follows the same isReverse rule as PlanePoints and
                        // DrawPlanes, so a click lands on the face the user actually sees filled.
                        if (this.XPlane.isReverse)
                        {
                            ToData = PointFTransVector3(MousePoint, Graph3DAxies.X, this.VirtXMax);
                        }
                        else
                        {
                            ToData = PointFTransVector3(MousePoint, Graph3DAxies.X, this.VirtXmin);
                        }
                    }
                    else
                    {
                        ToData = PointFTransVector3(MousePoint, Graph3DAxies.X, this.VirtXmin);
                    }
                    break;
                case Graph3DAxies.Y:
                    if (this.YPlane != null)
                    {
                        if (this.YPlane.isReverse)
                        {
                            ToData = PointFTransVector3(MousePoint, Graph3DAxies.Y, this.VirtYMax);
                        }
                        else
                        {
                            ToData = PointFTransVector3(MousePoint, Graph3DAxies.Y, this.VirtYmin);
                        }
                    }
                    else
                    {
                        ToData = PointFTransVector3(MousePoint, Graph3DAxies.Y, this.VirtYmin);
                    }
                    break;
                case Graph3DAxies.Z:
                    if (this.ZPlane != null)
                    {
                        if (this.ZPlane.isReverse)
                        {
                            ToData = PointFTransVector3(MousePoint, Graph3DAxies.Z, this.VirtZMax);
                        }
                        else
                        {
                            ToData = PointFTransVector3(MousePoint, Graph3DAxies.Z, this.VirtZmin);
                        }
                    }
                    else
                    {
                        ToData = PointFTransVector3(MousePoint, Graph3DAxies.Z, this.VirtZmin);
                    }
                    break;
                // The false return leaves ToData at its default, but the conversions below still
                // run on it and still assign Result.
                default: Result1 = false; break;
            }
            // Linear conversion first; the isLog checks below overwrite single components of this
            // result.
            Result = PointTransValue(ToData, InvX, InvY, InvZ);
            // VirtTransLog receives the virtual coordinate from ToData, cast to float, together
            // with the axis LogInfo, but not the InvX flag. On a log axis the linear value
            // PointTransValue produced for that component is discarded.
            if (Xinfo.isLog) Result.X = VirtTransLog((float)ToData.X, Graph3DAxies.X, Xinfo);
            if (Yinfo.isLog) Result.Y = VirtTransLog((float)ToData.Y, Graph3DAxies.Y, Yinfo);
            if (Zinfo.isLog) Result.Z = VirtTransLog((float)ToData.Z, Graph3DAxies.Z, Zinfo);
            return Result1;
        }

        /// <summary>
        /// Returns the data step between two adjacent tick marks of a ruler that has
        /// LargeRulerCount major marks and SmallRulerCount minor marks in each gap between them.
        /// The step is a number span for Number rulers and a count of DateTime ticks for DateTime
        /// rulers. Text rulers return 0.
        /// </summary>
        public double RullerOneUnit(RulerTypesGDI DataValue, int LargeRulerCount, int SmallRulerCount)
        {
            double Result = 0;
            // Counts every mark, major and minor. Example: LargeRulerCount 5 and SmallRulerCount 4
            // give 5 + 4 * 4 = 21 marks, and so 20 equal gaps.
            int IndexCount = LargeRulerCount + (LargeRulerCount - 1) * SmallRulerCount;

            switch (DataValue.RullerDisplayType)
            {
                case RullerDisplayTypes.Number:
                    // With MINVALUE 0, MAXVALUE 100 and 21 marks, the step is 100 / 20 = 5.
                    Result = (DataValue.MAXVALUE - DataValue.MINVALUE) / (IndexCount - 1);
                    break;
                case RullerDisplayTypes.DateTime:
                    // Ticks is a long and IndexCount - 1 is an int, so this is whole-number
                    // division and the remainder is dropped before the value becomes a double.
                    // With LargeRulerCount 1 the divisor is zero, and long division by zero
                    // throws.
                    Result = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (IndexCount - 1);
                    break;
                // Text rulers have no numeric span, so Result stays 0.
                case RullerDisplayTypes.Text:
                    break;
            }

            return Result;
        }

        /// <summary>
        /// Returns true only when every component lies inside its Val range, with both bounds
        /// inclusive. Z is tested first, then X, then Y, and the method returns false at the first
        /// component that misses. For example, with ValZmin 0 and ValZMax 10, a Z of 10 passes. A
        /// NaN component fails both comparisons and gives false.
        /// </summary>
        public bool CheckValueArea(Graph3DVector Value)
        {
            bool Result = true;
            if (this.ValZmin <= Value.Z && this.ValZMax >= Value.Z)
            {

            }
            else
            {
                Result = false;
                return Result;
            }

            if (this.ValXmin <= Value.X && this.ValXMax >= Value.X)
            {

            }
            else
            {
                Result = false;
                return Result;
            }

            if (this.ValYmin <= Value.Y && this.ValYMax >= Value.Y)
            {

            }
            else
            {
                Result = false;
                return Result;
            }

            return Result;
        }

        /// <summary>
        /// Returns the direction from start to end in degrees, between -180 and 180, with the sign
        /// taken from the change in Y. Example: start (0,0) and end (1,1) give a = 1.414 and
        /// base_angle 45. center_y 0.5 is not above 1, so result = 225 and the return is 45. For
        /// end (1,-1), center_y -0.5 is above -1, so result = 135 and the return is -45.
        /// </summary>
        private float Calcul_BetweenAngle(PointF start, PointF end)
        {
            float result = 0;
            float center_x = (start.X + end.X) / 2;
            float center_y = (start.Y + end.Y) / 2;
            // a is the distance between the two points. When they coincide a is 0, the division in
            // the next line is 0/0, and Acos of NaN makes the whole result NaN.
            float a = (float)Math.Sqrt(Math.Pow((end.X - start.X), 2) + Math.Pow((end.Y - start.Y), 2));
            // Acos gives only 0 to 180 degrees, so it cannot tell up from down on its own; the
            // branch below supplies that sign.
            float base_angle = (float)(Math.Acos((end.X - start.X) / a) * 180 / Math.PI);
            PointF testpoint = new PointF(0, a); //這裡是直接以方程式來解
            // center_y is the mean of start.Y and end.Y, so this test holds exactly when start.Y
            // is greater than end.Y.
            if (center_y > end.Y)  //center 在暑直中分線的右側
            {
                result = ((float)180 - (float)base_angle);
            }
            else  //center 在暑直中分線的左側
            {
                result = ((float)base_angle + (float)180);
            }

            // Taking 180 off undoes the offsets added above: the first branch returns -base_angle
            // and the second returns +base_angle.
            return (float)result - 180;
        }
        #endregion
        #region Draw Target

        /// <summary>
        /// Stores the three planes and fills them in two passes so that the planes drawn later are
        /// painted over the earlier ones where they overlap. The camera position, with the sign
        /// flipped on each reversed axis, decides the pass for each plane.
        /// </summary>
        public void DrawXYZPlanes(AxisPlane ApX, AxisPlane ApY, AxisPlane ApZ)
        {
            // These fields are assigned even when an argument is null, which replaces any earlier
            // plane. PlanePoints and PlaneDataPoint then fall back to the minimum face, and
            // DrawPlaneGraidLine reads isReverse from all three fields.
            this.XPlane = ApX;
            this.YPlane = ApY;
            this.ZPlane = ApZ;

            // The sign flip puts the camera coordinate on the same footing for a plane at the
            // maximum face as for one at the minimum face. Example: CamPosition (3, -2, 5) with no
            // plane reversed draws X and Z in the first pass and Y in the second. If only ApY is
            // reversed, tPos.Y becomes 2, and all three planes are drawn in the first pass in X,
            // Y, Z order.
            Graph3DVector tPos = new Graph3DVector(this.CamPosition);
            if (ApX != null && ApX.isReverse) tPos.X *= -1;
            if (ApY != null && ApY.isReverse) tPos.Y *= -1;
            if (ApZ != null && ApZ.isReverse) tPos.Z *= -1;


            // First pass: planes whose adjusted camera coordinate is zero or positive.
            if (ApX != null)
            {
                if (tPos.X >= 0) this.DrawPlanes(ApX);
            }

            if (ApY != null)
            {
                if (tPos.Y >= 0) this.DrawPlanes(ApY);
            }

            if (ApZ != null)
            {
                if (tPos.Z >= 0) this.DrawPlanes(ApZ);
            }


            // Second pass: planes whose adjusted camera coordinate is negative, painted after and
            // so over the first pass.
            if (ApX != null)
            {
                if (tPos.X < 0) this.DrawPlanes(ApX);
            }

            if (ApY != null)
            {
                if (tPos.Y < 0) this.DrawPlanes(ApY);
            }

            if (ApZ != null)
            {
                if (tPos.Z < 0) this.DrawPlanes(ApZ);
            }


        }

        /// <summary>
        /// Fills one axis plane as a quadrilateral on the box face chosen by its axis and
        /// isReverse, then outlines it with the plane's edge width and colour. AP must not be null,
        /// since its fields are read first; DrawXYZPlanes checks for null before calling.
        /// </summary>
        public void DrawPlanes(AxisPlane AP)
        {
            // When isPlaneFill is off, no polygon is drawn and no edge is drawn either.
            if (!AP.isPlaneFill) return;

            PointF A = default(PointF);
            PointF P = default(PointF);
            PointF Q = default(PointF);
            PointF Y = default(PointF);


            // The corner order matches PlanePoints, so A, P, Q and Y walk round the face edge by
            // edge. For an AxiesType not listed here, all four points stay at the default PointF
            // (0,0).
            switch (AP.AxiesType)
            {
                case Graph3DPlaneDirect.X:
                    if (!AP.isReverse)
                    {
                        A = this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin));
                        P = this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin));
                        Q = this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax));
                        Y = this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax));
                    }
                    else
                    {
                        A = this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin));
                        P = this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin));
                        Q = this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax));
                        Y = this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax));
                    }
                    break;
                case Graph3DPlaneDirect.Y:
                    if (!AP.isReverse)
                    {
                        A = this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin));
                        P = this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax));
                        Q = this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax));
                        Y = this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin));
                    }
                    else
                    {
                        A = this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin));
                        P = this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax));
                        Q = this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax));
                        Y = this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin));
                    }
                    break;
                case Graph3DPlaneDirect.Z:
                    if (!AP.isReverse)
                    {
                        A = this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZmin));
                        P = this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZmin));
                        Q = this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZmin));
                        Y = this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZmin));
                    }
                    else
                    {
                        A = this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYmin, VirtZMax));
                        P = this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYmin, VirtZMax));
                        Q = this.Vector3TransPointF(new Graph3DVector(VirtXMax, VirtYMax, VirtZMax));
                        Y = this.Vector3TransPointF(new Graph3DVector(VirtXmin, VirtYMax, VirtZMax));
                    }
                    break;
            }

            // DrawPolygon receives the fill colour, the four corners in order, and the edge width
            // and colour.
            DrawPolygon(AP.PlaneFillColor, A, P, Q, Y, AP.EdgeWidth, AP.EdgeColor);
        }
        /// <summary>
        /// 繪製平面網格
        /// </summary>
        /// <param name="APR">平面網格的資訊</param>
        public void DrawPlaneGridLine(AxisPlaneRuller APR)
        {
            // CountRuler is the number of major intervals: LargeRullerCount major lines include
            // both box edges, so there is one interval fewer. CountRuler_s is the number of minor
            // intervals inside each major interval, one more than the SmallRullerCount minor lines
            // between two majors. Both values are set the same whatever isRangeFix is, and the
            // fixed-range cases below replace CountRuler.
            int CountRuler = 0, CountRuler_s = 0, i, j;
            if (APR.isRangeFix)
            {
                CountRuler = APR.LargeRullerCount - 1;
                CountRuler_s = APR.SmallRullerCount + 1;
            }
            else
            {
                CountRuler = APR.LargeRullerCount - 1;
                CountRuler_s = APR.SmallRullerCount + 1;
            }
            // The name gives the stepping axis first and the axis the lines span second. For
            // example, XtY steps along X and draws lines that run across the full Y range on the Z
            // face. YtX steps along Y and draws lines across X on the same face.
            switch (APR.RullerType)
            {
                case Graph3DRullerTypes.XtY:
                    {
                        float valx;
                        float oneunit = 0f, oneunit_s = 0f;
                        // With a fixed range, RangeValue becomes the major step and the interval
                        // count is rounded up. Example: a span of 100 with RangeValue 30 gives
                        // Ceiling(3.33) = 4 intervals, with major lines at 30, 60 and 90 past
                        // VirtXmin.
                        if (APR.isRangeFix)
                        {
                            oneunit = (float)APR.RangeValue;
                            CountRuler = (int)Math.Ceiling(Math.Abs(this.VirtXMax - this.VirtXmin) / oneunit);
                        }
                        else
                        {
                            // Otherwise the span is shared out evenly. Example: DeltaX 100 with
                            // LargeRullerCount 5 gives CountRuler 4 and a step of 25. With
                            // SmallRullerCount 1, CountRuler_s is 2 and the minor step is 12.5.
                            oneunit = this.DeltaX / CountRuler;
                        }
                        oneunit_s = oneunit / CountRuler_s;

                        float virt;
                        // The grid lies on the same Z face that a ZPlane with this isReverse value
                        // would fill: VirtZmin normally and VirtZMax when reversed.
                        if (!APR.isReverse)
                            virt = this.VirtZmin;
                        else
                            virt = this.VirtZMax;



                        // Each pass draws the major line at the end of interval i and the minor
                        // lines inside that interval. With the example above (step 25, minor step
                        // 12.5), the major lines fall at +25, +50 and +75, and the minor lines at
                        // +12.5, +37.5, +62.5 and +87.5.
                        for (i = 1; i <= CountRuler; i++)
                        {
                            valx = this.VirtXmin + i * oneunit;
                            // The major line of the final interval is skipped. The closing edge is
                            // drawn only through LastGrid below.
                            if (!(i == CountRuler))
                                this.DrawLine3D(new Graph3DVector(valx, this.VirtYmin, virt), new Graph3DVector(valx, this.VirtYMax, virt), APR.LargeRullerPen);

                            // j runs from 1 to CountRuler_s - 1, so each interval gets exactly
                            // SmallRullerCount minor lines and none that fall on a major line.
                            for (j = 1; j < CountRuler_s; j++)
                            {
                                // Minor positions are measured from the start of interval i, that
                                // is (i - 1) major steps in, and not from the major line just
                                // drawn.
                                valx = this.VirtXmin + (i - 1) * oneunit + j * oneunit_s;
                                this.DrawLine3D(new Graph3DVector(valx, this.VirtYmin, virt), new Graph3DVector(valx, this.VirtYMax, virt), APR.SmallRullerPen);
                            }
                        }

                        // The edges at the range minimum and maximum are drawn only on request,
                        // always with the major pen.
                        if (APR.FirstGrid)
                            this.DrawLine3D(new Graph3DVector(this.VirtXmin, this.VirtYmin, virt), new Graph3DVector(this.VirtXmin, this.VirtYMax, virt), APR.LargeRullerPen);
                        if (APR.LastGrid)
                            this.DrawLine3D(new Graph3DVector(this.VirtXMax, this.VirtYmin, virt), new Graph3DVector(this.VirtXMax, this.VirtYMax, virt), APR.LargeRullerPen);
                        break;
                    }
                // Same scheme as XtY with the roles of X and Y swapped: horizontal lines stepping
                // along Y on the same Z face.
                case Graph3DRullerTypes.YtX:
                    {
                        float valy;
                        float oneunit = 0f, oneunit_s = 0f;
                        if (APR.isRangeFix)
                        {
                            oneunit = (float)APR.RangeValue;
                            CountRuler = (int)Math.Ceiling(Math.Abs(this.VirtYMax - this.VirtYmin) / oneunit);
                        }
                        else
                        {
                            oneunit = this.DeltaY / CountRuler;
                        }
                        oneunit_s = oneunit / CountRuler_s;
                        float virt;
                        if (!APR.isReverse)
                            virt = this.VirtZmin;
                        else
                            virt = this.VirtZMax;


                        for (i = 1; i <= CountRuler; i++)
                        {
                            valy = this.VirtYmin + i * oneunit;
                            if (!(i == CountRuler))
                                this.DrawLine3D(new Graph3DVector(this.VirtXmin, valy, virt), new Graph3DVector(this.VirtXMax, valy, virt), APR.LargeRullerPen);



                            for (j = 1; j < CountRuler_s; j++)
                            {
                                valy = this.VirtYmin + (i - 1) * oneunit + j * oneunit_s;
                                this.DrawLine3D(new Graph3DVector(this.VirtXmin, valy, virt), new Graph3DVector(this.VirtXMax, valy, virt), APR.SmallRullerPen);
                            }
                        }

                        if (APR.FirstGrid)
                            this.DrawLine3D(new Graph3DVector(this.VirtXmin, this.VirtYmin, virt), new Graph3DVector(this.VirtXMax, this.VirtYmin, virt), APR.LargeRullerPen);
                        if (APR.LastGrid)
                            this.DrawLine3D(new Graph3DVector(this.VirtXmin, this.VirtYMax, virt), new Graph3DVector(this.VirtXMax, this.VirtYMax, virt), APR.LargeRullerPen);
                        break;
                    }
                // Lines stepping along X that span Z, on the Y face picked by isReverse.
                case Graph3DRullerTypes.XtZ:
                    {
                        float valx;
                        float oneunit = 0f, oneunit_s = 0f;
                        if (APR.isRangeFix)
                        {
                            oneunit = (float)APR.RangeValue;
                            CountRuler = (int)Math.Ceiling(Math.Abs(this.VirtXMax - this.VirtXmin) / oneunit);
                        }
                        else
                        {
                            oneunit = this.DeltaX / CountRuler;
                        }
                        oneunit_s = oneunit / CountRuler_s;
                        float virt;
                        if (!APR.isReverse)
                            virt = this.VirtYmin;
                        else
                            virt = this.VirtYMax;

                        for (i = 1; i <= CountRuler; i++)
                        {
                            valx = this.VirtXmin + i * oneunit;
                            if (!(i == CountRuler))
                                this.DrawLine3D(new Graph3DVector(valx, virt, this.VirtZmin), new Graph3DVector(valx, virt, this.VirtZMax), APR.LargeRullerPen);

                            for (j = 1; j < CountRuler_s; j++)
                            {
                                valx = this.VirtXmin + (i - 1) * oneunit + j * oneunit_s;
                                this.DrawLine3D(new Graph3DVector(valx, virt, this.VirtZmin), new Graph3DVector(valx, virt, this.VirtZMax), APR.SmallRullerPen);
                            }
                        }

                        if (APR.FirstGrid)
                            this.DrawLine3D(new Graph3DVector(this.VirtXmin, virt, this.VirtZmin), new Graph3DVector(this.VirtXmin, virt, this.VirtZMax), APR.LargeRullerPen);
                        if (APR.LastGrid)
                            this.DrawLine3D(new Graph3DVector(this.VirtXMax, virt, this.VirtZmin), new Graph3DVector(this.VirtXMax, virt, this.VirtZMax), APR.LargeRullerPen);
                        break;
                    }
                // Lines stepping along Z that span X, on the same Y face as XtZ.
                case Graph3DRullerTypes.ZtX:
                    {
                        float valz;
                        float oneunit = 0f, oneunit_s = 0f;
                        if (APR.isRangeFix)
                        {
                            oneunit = (float)APR.RangeValue;
                            CountRuler = (int)Math.Ceiling(Math.Abs(this.VirtZMax - this.VirtZmin) / oneunit);
                        }
                        else
                        {
                            oneunit = this.DeltaZ / CountRuler;
                        }
                        oneunit_s = oneunit / CountRuler_s;

                        float virt;
                        if (!APR.isReverse)
                            virt = this.VirtYmin;
                        else
                            virt = this.VirtYMax;



                        for (i = 1; i <= CountRuler; i++)
                        {
                            valz = this.VirtZmin + i * oneunit;
                            if (!(i == CountRuler))
                                this.DrawLine3D(new Graph3DVector(this.VirtXmin, virt, valz), new Graph3DVector(this.VirtXMax, virt, valz), APR.LargeRullerPen);

                            for (j = 1; j < CountRuler_s; j++)
                            {
                                valz = this.VirtZmin + (i - 1) * oneunit + j * oneunit_s;
                                this.DrawLine3D(new Graph3DVector(this.VirtXmin, virt, valz), new Graph3DVector(this.VirtXMax, virt, valz), APR.SmallRullerPen);
                            }
                        }

                        if (APR.FirstGrid)
                            this.DrawLine3D(new Graph3DVector(this.VirtXmin, virt, this.VirtZmin), new Graph3DVector(this.VirtXMax, virt, this.VirtZmin), APR.LargeRullerPen);
                        if (APR.LastGrid)
                            this.DrawLine3D(new Graph3DVector(this.VirtXmin, virt, this.VirtZMax), new Graph3DVector(this.VirtXMax, virt, this.VirtZMax), APR.LargeRullerPen);
                        break;
                    }
                // Lines stepping along Y that span Z, on the X face picked by isReverse.
                case Graph3DRullerTypes.YtZ:
                    {
                        float valy;
                        float oneunit = 0f, oneunit_s = 0f;
                        if (APR.isRangeFix)
                        {
                            oneunit = (float)APR.RangeValue;
                            CountRuler = (int)Math.Ceiling(Math.Abs(this.VirtYMax - this.VirtYmin) / oneunit);
                        }
                        else
                        {
                            oneunit = this.DeltaY / CountRuler;
                        }
                        oneunit_s = oneunit / CountRuler_s;
                        float virt;
                        if (!APR.isReverse)
                            virt = this.VirtXmin;
                        else
                            virt = this.VirtXMax;

                        for (i = 1; i <= CountRuler; i++)
                        {
                            valy = this.VirtYmin + i * oneunit;
                            if (!(i == CountRuler))
                                this.DrawLine3D(new Graph3DVector(virt, valy, this.VirtZmin), new Graph3DVector(virt, valy, this.VirtZMax), APR.LargeRullerPen);

                            for (j = 1; j < CountRuler_s; j++)
                            {
                                valy = this.VirtYmin + (i - 1) * oneunit + j * oneunit_s;
                                this.DrawLine3D(new Graph3DVector(virt, valy, this.VirtZmin), new Graph3DVector(virt, valy, this.VirtZMax), APR.SmallRullerPen);
                            }
                        }

                        if (APR.FirstGrid)
                            this.DrawLine3D(new Graph3DVector(virt, this.VirtYmin, this.VirtZmin), new Graph3DVector(virt, this.VirtYmin, this.VirtZMax), APR.LargeRullerPen);
                        if (APR.LastGrid)
                            this.DrawLine3D(new Graph3DVector(virt, this.VirtYMax, this.VirtZmin), new Graph3DVector(virt, this.VirtYMax, this.VirtZMax), APR.LargeRullerPen);
                        break;
                    }
                // Lines stepping along Z that span Y, on the same X face as YtZ.
                case Graph3DRullerTypes.ZtY:
                    {
                        float valz;
                        float oneunit = 0f, oneunit_s = 0f;
                        if (APR.isRangeFix)
                        {
                            oneunit = (float)APR.RangeValue;
                            CountRuler = (int)Math.Ceiling(Math.Abs(this.VirtZMax - this.VirtZmin) / oneunit);
                        }
                        else
                        {
                            oneunit = this.DeltaZ / CountRuler;
                        }
                        oneunit_s = oneunit / CountRuler_s;
                        float virt;
                        if (!APR.isReverse)
                            virt = this.VirtXmin;
                        else
                            virt = this.VirtXMax;



                        for (i = 1; i <= CountRuler; i++)
                        {
                            valz = this.VirtZmin + i * oneunit;
                            if (!(i == CountRuler))
                                this.DrawLine3D(new Graph3DVector(virt, this.VirtYmin, valz), new Graph3DVector(virt, this.VirtYMax, valz), APR.LargeRullerPen);

                            for (j = 1; j < CountRuler_s; j++)
                            {
                                valz = this.VirtZmin + (i - 1) * oneunit + j * oneunit_s;
                                this.DrawLine3D(new Graph3DVector(virt, this.VirtYmin, valz), new Graph3DVector(virt, this.VirtYMax, valz), APR.SmallRullerPen);
                            }
                        }

                        if (APR.FirstGrid)
                            this.DrawLine3D(new Graph3DVector(virt, this.VirtYmin, this.VirtZmin), new Graph3DVector(virt, this.VirtYMax, this.VirtZmin), APR.LargeRullerPen);
                        if (APR.LastGrid)
                            this.DrawLine3D(new Graph3DVector(virt, this.VirtYmin, this.VirtZMax), new Graph3DVector(virt, this.VirtYMax, this.VirtZMax), APR.LargeRullerPen);
                        break;
                    }
            }


        }

        /// <summary>
        /// 繪製平面網格
        /// </summary>
        public void DrawPlaneGraidLineTotal(AxisPlaneRuller XtY, AxisPlaneRuller XtZ, AxisPlaneRuller YtZ, AxisPlaneRuller YtX, AxisPlaneRuller ZtX, AxisPlaneRuller ZtY)
        {
            // DrawPlaneGridLine chooses its lines by each ruler's own RullerType, so parameter
            // positions only decide drawing order. With the arguments DrawPlaneGraidLine passes,
            // the rulers are drawn as YtX, XtZ, YtZ, XtY, ZtY and then ZtX.
            this.DrawPlaneGridLine(ZtY);
            this.DrawPlaneGridLine(YtZ);

            this.DrawPlaneGridLine(XtZ);
            this.DrawPlaneGridLine(ZtX);

            this.DrawPlaneGridLine(XtY);
            this.DrawPlaneGridLine(YtX);

        }

        /// <summary>
        /// 繪製平面網格
        /// </summary>
        public void DrawPlaneGraidLine(int LargeRullerCount, int SmallRullerCount, Pen LargeRullerPen, Pen SmallRullerPen)
        {
            // Builds the six rulers, two for each face, all sharing the given counts and pens, and
            // draws them as a set. XPlane, YPlane and ZPlane must all be set, since their
            // isReverse flags are read directly.
            AxisPlaneRuller XtY = new AxisPlaneRuller();
            AxisPlaneRuller YtX = new AxisPlaneRuller();

            AxisPlaneRuller XtZ = new AxisPlaneRuller();
            AxisPlaneRuller ZtX = new AxisPlaneRuller();

            AxisPlaneRuller YtZ = new AxisPlaneRuller();
            AxisPlaneRuller ZtY = new AxisPlaneRuller();


            //XY

            XtY.RullerType = Graph3DRullerTypes.XtY;
            YtX.RullerType = Graph3DRullerTypes.YtX;

            // The grids on the XY face follow the Z plane's reversal, so they land on the same Z
            // face that DrawPlanes fills for ZPlane.
            XtY.isReverse = this.ZPlane.isReverse;
            XtY.LargeRullerCount = LargeRullerCount;
            XtY.SmallRullerCount = SmallRullerCount;
            XtY.LargeRullerPen = LargeRullerPen;
            XtY.SmallRullerPen = SmallRullerPen;

            YtX.isReverse = this.ZPlane.isReverse;
            YtX.LargeRullerCount = LargeRullerCount;
            YtX.SmallRullerCount = SmallRullerCount;
            YtX.LargeRullerPen = LargeRullerPen;
            YtX.SmallRullerPen = SmallRullerPen;




            //XZ

            XtZ.RullerType = Graph3DRullerTypes.XtZ;
            ZtX.RullerType = Graph3DRullerTypes.ZtX;

            // The grids on the XZ face follow YPlane, so they lie on the face DrawPlanes fills for
            // the Y plane.
            XtZ.isReverse = this.YPlane.isReverse;
            XtZ.LargeRullerCount = LargeRullerCount;
            XtZ.SmallRullerCount = SmallRullerCount;
            XtZ.LargeRullerPen = LargeRullerPen;
            XtZ.SmallRullerPen = SmallRullerPen;

            ZtX.isReverse = this.YPlane.isReverse;
            ZtX.LargeRullerCount = LargeRullerCount;
            ZtX.SmallRullerCount = SmallRullerCount;
            ZtX.LargeRullerPen = LargeRullerPen;
            ZtX.SmallRullerPen = SmallRullerPen;



            //YZ

            YtZ.RullerType = Graph3DRullerTypes.YtZ;
            ZtY.RullerType = Graph3DRullerTypes.ZtY;

            // The grids on the YZ face follow XPlane, so they lie on the face DrawPlanes fills for
            // the X plane.
            YtZ.isReverse = this.XPlane.isReverse;
            YtZ.LargeRullerCount = LargeRullerCount;
            YtZ.SmallRullerCount = SmallRullerCount;
            YtZ.LargeRullerPen = LargeRullerPen;
            YtZ.SmallRullerPen = SmallRullerPen;

            ZtY.isReverse = this.XPlane.isReverse;
            ZtY.LargeRullerCount = LargeRullerCount;
            ZtY.SmallRullerCount = SmallRullerCount;
            ZtY.LargeRullerPen = LargeRullerPen;
            ZtY.SmallRullerPen = SmallRullerPen;



            // The argument order differs from the parameter names of DrawPlaneGraidLineTotal. As
            // explained there, every ruler is still drawn by its own type.
            this.DrawPlaneGraidLineTotal(ZtY, YtZ, XtZ, ZtX, XtY, YtX);

        }

        /// <summary>
        /// Draws one axis from the box corner at all three minimums to that axis's maximum, with
        /// width 1. It then places the title AxisOffSet virtual units beyond the end of the axis,
        /// along the same axis.
        /// </summary>
        public void DrawAxis(Brush Color, Graph3DAxies A, string Title, RullerTextInfo3D TextInfo, float AxisOffSet = 10)
        {
            Graph3DVector Start = default(Graph3DVector);
            Graph3DVector End = default(Graph3DVector);
            Graph3DVector Title3DP = default(Graph3DVector);

            // All three axes start at the same corner, so they meet at (VirtXmin, VirtYmin,
            // VirtZmin) whatever the planes' isReverse flags are.
            switch (A)
            {
                case Graph3DAxies.X:
                    Start = new Graph3DVector(this.VirtXmin, this.VirtYmin, this.VirtZmin);
                    End = new Graph3DVector(this.VirtXMax, this.VirtYmin, this.VirtZmin);
                    Title3DP = new Graph3DVector(this.VirtXMax + AxisOffSet, VirtYmin, VirtZmin);
                    break;
                case Graph3DAxies.Y:
                    Start = new Graph3DVector(this.VirtXmin, this.VirtYmin, this.VirtZmin);
                    End = new Graph3DVector(this.VirtXmin, this.VirtYMax, this.VirtZmin);
                    Title3DP = new Graph3DVector(this.VirtXmin, this.VirtYMax + AxisOffSet, this.VirtZmin);
                    break;
                case Graph3DAxies.Z:
                    Start = new Graph3DVector(this.VirtXmin, this.VirtYmin, this.VirtZmin);
                    End = new Graph3DVector(this.VirtXmin, this.VirtYmin, this.VirtZMax);
                    Title3DP = new Graph3DVector(this.VirtXmin, this.VirtYmin, this.VirtZMax + AxisOffSet);
                    break;
                // For A, Start, End and Title3DP all keep their default values, and the line and
                // title are drawn from those defaults.
                case Graph3DAxies.A:
                    break;
            }


            this.DrawLine3D(Start, End, Color, 1);
            // A null or empty Title skips the text, and TextInfo is read only when text is
            // actually drawn.
            if (Title == null) return;
            if (Title.Length == 0) return;
            this.DrawText(Title, TextInfo.FontSize, TextInfo.FontName, TextInfo.FontColor, Title3DP);

        }

        /// <summary>
        /// Returns how far one DataUnit step along the given axis reaches after conversion by
        /// ValueTransPoint. It converts the origin and a vector holding DataUnit on that axis
        /// alone, then takes the absolute difference of that axis's component. Example: if
        /// ValueTransPoint maps X 0 to 20 and X 10 to 70, DataUnit 10 gives 50.
        /// </summary>
        public double DrawAxisRullerUnit(double DataUnit, Graph3DAxies Type)
        {
            double ResultCount = 0;
            Graph3DVector zero = new Graph3DVector(0, 0, 0);
            Graph3DVector DataOne = default(Graph3DVector);

            switch (Type)
            {
                case Graph3DAxies.X: DataOne = new Graph3DVector(DataUnit, 0, 0); break;
                case Graph3DAxies.Y: DataOne = new Graph3DVector(0, DataUnit, 0); break;
                case Graph3DAxies.Z: DataOne = new Graph3DVector(0, 0, DataUnit); break;
                case Graph3DAxies.A: break;
            }

            // Both points are converted with every inversion flag off. Taking the absolute
            // difference below then gives a length that does not depend on direction.
            Graph3DVector S = ValueTransPoint(zero, false, false, false);
            Graph3DVector E = ValueTransPoint(DataOne, false, false, false);

            // For A, DataOne keeps its default value, no case matches here, and the result stays
            // 0.
            switch (Type)
            {
                case Graph3DAxies.X: ResultCount = Math.Abs(E.X - S.X); break;
                case Graph3DAxies.Y: ResultCount = Math.Abs(E.Y - S.Y); break;
                case Graph3DAxies.Z: ResultCount = Math.Abs(E.Z - S.Z); break;
            }

            return ResultCount;
        }
        #endregion



    }
}
