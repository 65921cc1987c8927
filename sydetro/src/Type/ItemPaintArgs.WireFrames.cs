/*
 * Draws 3D chart shapes as flat polygons, lines and text: bars as three faces of a box, line
 * meshes, filled triangle meshes, extruded wall profiles, axis titles and ruler labels. The data
 * shapes keep to the ValXmin..ValXMax, ValYmin..ValYMax and ValZmin..ValZMax box by dropping,
 * clamping or cutting points. They turn each 3D corner into a PointF with ValueDataTransPointF and
 * the per-axis reversal flags, then pass the points to DrawLine or to the DrawPolygon overloads,
 * which fill before outlining. Data arrive as DataPoint3Ds rows, each with one ZData and a
 * ValueDatas list of X/Y points. Filled meshes and walls walk the rows in an order set by the sign
 * of CamPosition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Media;
using Brush = System.Drawing.Brush;
using Pen = System.Drawing.Pen;

namespace sydetro.Type
{
    /// <summary>
    /// ItemPaintArgs 的摘要描述。
    /// </summary>
    public partial class ItemPaintArgs : EventArgs
    {
        /// <summary>
        /// 繪出3D長方體
        /// </summary>
        /// <param name="Xpos"> X座標值</param>
        /// <param name="Ypos">Y座標零點值</param>
        /// <param name="Zpos">Z座標值</param>
        /// <param name="DrawPen">外框Pen物件</param>
        /// <param name="FillColor">填滿Brush物件</param>
        /// <param name="Width_X">X軸向長度</param>
        /// <param name="Width_Z">Z軸向長度</param>
        /// <param name="ZisP">是否平行於Z軸</param>
        /// <param name="XisP">是否平行於X軸</param>
        /// <param name="XReverse">是否反轉方向的X軸</param>
        /// <param name="YReverse">是否反轉方向的Y軸</param>
        /// <param name="ZReverse">是否反轉方向的Z軸</param>
        public void Draw3DBarCube(float Xpos, float Ypos, float Zpos,Pen DrawPen, Brush FillColor, float Width_X,  float Width_Z, bool ZisP, bool XisP, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // The three reversal flags are copied once and passed unchanged to every corner
            // mapping, so all faces of the bar are mapped with the same orientation.
            bool isReverseX = XReverse;
            bool isReverseY = YReverse;
            bool isReverseZ = ZReverse;

            // The four bounds are the box edges: half the width either side of the centre, with
            // the outer edge clamped into the value range. Example: Xpos 5, Width_X 4, ValXMax 6
            // gives MXpos = min(7, 6) = 6 and MXpos2 = 3, so a bar at the edge is cut at the axis
            // limit. Only the edge that moves away from the centre is tested against each bound,
            // so the centre must lie inside the range for MXpos2 to stay at or below MXpos.
            float MXpos = ((Xpos + Width_X / 2f > ValXMax) ? ValXMax : Xpos + Width_X / 2f);
            float MXpos2 = ((Xpos - Width_X / 2f < ValXmin) ? ValXmin : Xpos - Width_X / 2f);
            float MZpos = ((Zpos + Width_Z / 2f > ValZMax) ? ValZMax : Zpos + Width_Z / 2f);
            float MZpos2 = ((Zpos - Width_Z / 2f < ValZmin) ? ValZmin : Zpos - Width_Z / 2f);
            //-----------------------------------
            float Mypos = (isReverseY) ? ValYMax : ValYmin;
            // Mypos is the bar's base (ValYmin, or ValYMax when YReverse is set) and Ypos is its
            // top. XisP picks which of the two X-facing sides is drawn, the one at MXpos when true
            // and the one at MXpos2 otherwise; only one of the two is ever drawn.
            if (XisP == true)
            {
                DrawPolygon(
                 FillColor,
                 ValueDataTransPointF(new Graph3DVector(MXpos, Mypos, MZpos), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos, Mypos, MZpos2), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos, Ypos, MZpos2), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos, Ypos, MZpos), isReverseX, isReverseY, isReverseZ),
                 DrawPen);

            }
            else
            {
                DrawPolygon(FillColor,
                 ValueDataTransPointF(new Graph3DVector(MXpos2, Mypos, MZpos), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos2, Mypos, MZpos2), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos2, Ypos, MZpos2), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos2, Ypos, MZpos), isReverseX, isReverseY, isReverseZ),
                 DrawPen);
            }
            // ZisP does the same for the Z-facing sides: the face at MZpos when true, else the one
            // at MZpos2, each spanning MXpos2..MXpos in X and base to top in Y.
            if (ZisP == true)
            {
                DrawPolygon(FillColor,
                 ValueDataTransPointF(new Graph3DVector(MXpos2, Mypos, MZpos), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos, Mypos, MZpos), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos, Ypos, MZpos), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos2, Ypos, MZpos), isReverseX, isReverseY, isReverseZ),
                 DrawPen);
            }
            else
            {

                DrawPolygon(FillColor,
                 ValueDataTransPointF(new Graph3DVector(MXpos2, Mypos, MZpos2), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos, Mypos, MZpos2), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos, Ypos, MZpos2), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos2, Ypos, MZpos2), isReverseX, isReverseY, isReverseZ),
                 DrawPen);

            }
            // The top face at height Ypos is drawn last and unconditionally, so its fill and
            // outline lie over the upper edges of the two side faces drawn before it.
            DrawPolygon(FillColor,
                 ValueDataTransPointF(new Graph3DVector(MXpos2, Ypos, MZpos), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos, Ypos, MZpos), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos, Ypos, MZpos2), isReverseX, isReverseY, isReverseZ),
                 ValueDataTransPointF(new Graph3DVector(MXpos2, Ypos, MZpos2), isReverseX, isReverseY, isReverseZ),
                 DrawPen);
        }

        /// <summary>
        /// 繪出3D線框
        /// </summary>
        /// <param name="Values">資料集合</param>
        /// <param name="PP">繪圖Pen物件</param>
        /// <param name="XReverse">顯示上是否反轉方向的X軸</param>
        /// <param name="YReverse">顯示上是否反轉方向的Y軸</param>
        /// <param name="ZReverse">顯示上是否反轉方向的Z軸</param>
        public void Draw3DWireFrame(List<DataPoint3Ds> Values, Pen PP, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // Null or empty input draws nothing, and these checks run before Values[0] is read.
            if (Values == null) return;
            if (Values.Count == 0) return;
            int tQuantity = Values.Count;
            // The first row's point count is used for every row: each row must hold at least this
            // many ValueDatas or the indexing below goes out of range, and extra points in longer
            // rows are never drawn.
            int tDataQuantity = Values[0].ValueDatas.Count;

            float X1, X2, Y1, Y2;
            float Z1;
            // Z2 carries the next row's Z. On the last row it is not refreshed and keeps the
            // previous row's value, but it is only read when a next row exists.
            float Z2 = 0f;

            int i1 = 0;
            // Each in-range row joins every in-range point to two neighbours: the same index in
            // the next row (a line across Z) and the next index in the same row (a line along X).
            // Together these lines form the grid; the last row draws only along-row lines and the
            // last column only cross-row lines.
            while (i1 < tQuantity)
            {
                Z1 = Values[i1].ZData;

                // A row whose Z lies outside ValZmin..ValZMax draws nothing of its own; the
                // previous row also draws no line into it, because that row checks Z2 against the
                // same range.
                if (Z1 < ValZmin || Z1 > ValZMax)
                {

                }
                else
                {
                    if (i1 < tQuantity - 1) Z2 = Values[i1 + 1].ZData;
                    //-----------------------------------------
                    int i2 = 0;
                    while (i2 < tDataQuantity)
                    {
                        // Points are tested on X and dropped when outside the range, while Y is
                        // clamped instead, so an out-of-range height is drawn flat on the bounding
                        // plane rather than removed. Example: with ValYMax 10, a point at Y 14 is
                        // drawn at Y 10.
                        X1 = Values[i1].ValueDatas[i2].XData;
                        Y1 = Values[i1].ValueDatas[i2].YData;
                        //--------檢查X座標--------
                        if (X1 < ValXmin || X1 > ValXMax)
                        {

                        }
                        else
                        {
                            if (Y1 < ValYmin) Y1 = ValYmin;
                            if (Y1 > ValYMax) Y1 = ValYMax;
                            //寫入
                            //-------檢查上點(Z)-------


                            if (i1 < tQuantity - 1)
                            {
                                // The cross-row line uses the next row's point at the same index,
                                // so the rows are paired column by column; its far end is
                                // discarded when its X or Z is out of range, but its Y is clamped
                                // like Y1.
                                X2 = Values[i1 + 1].ValueDatas[i2].XData;
                                Y2 = Values[i1 + 1].ValueDatas[i2].YData;


                                if (Y2 < ValYmin)
                                {
                                    Y2 = ValYmin;
                                }

                                if (Y2 > ValYMax)
                                {
                                    Y2 = ValYMax;
                                }

                                if (Z2 >= ValZmin && Z2 <= ValZMax)
                                {

                                    if (X2 >= ValXmin && X2 <= ValXMax)
                                    {
                                        DrawLine(
                                            PP,
                                            ValueDataTransPointF(new Graph3DVector(X1, Y1, Z1), XReverse, YReverse, ZReverse),
                                            ValueDataTransPointF(new Graph3DVector(X2, Y2, Z2), XReverse, YReverse, ZReverse));
                                    }
                                }
                            }
                            //--------檢查左點-------
                            if (i2 < tDataQuantity - 1)
                            {
                                // The along-row line goes to the next point in the same row and
                                // uses Z1 for both ends, since both points share this row's ZData.
                                X2 = Values[i1].ValueDatas[i2 + 1].XData;
                                Y2 = Values[i1].ValueDatas[i2 + 1].YData;
                                if (Y2 < ValYmin)
                                {
                                    Y2 = ValYmin;
                                }
                                if (Y2 > ValYMax)
                                {
                                    Y2 = ValYMax;
                                }

                                //寫入
                                if (X2 >= ValXmin && X2 <= ValXMax)
                                {
                                    DrawLine(
                                 PP,
                                 ValueDataTransPointF(new Graph3DVector(X1, Y1, Z1), XReverse, YReverse, ZReverse),
                                 ValueDataTransPointF(new Graph3DVector(X2, Y2, Z1), XReverse, YReverse, ZReverse));
                                }
                            }
                        }
                        i2 += 1;
                    }
                }
                i1 += 1;
            }
        }

        /// <summary>
        /// 繪出3D僞彩色線框
        /// </summary>
        /// <param name="Values">資料集合</param>
        /// <param name="XReverse">顯示上是否反轉方向的X軸</param>
        /// <param name="YReverse">顯示上是否反轉方向的Y軸</param>
        /// <param name="ZReverse">顯示上是否反轉方向的Z軸</param>
        public void Draw3DWireFramePseudoColor(List<DataPoint3Ds> Values, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // The walk is the same as in Draw3DWireFrame: same bounds, same clamping and the same
            // two neighbour lines per point; only the pen differs.
            if (Values == null) return;
            if (Values.Count == 0) return;
            int tQuantity = Values.Count;
            // As in Draw3DWireFrame, every row must hold at least as many points as the first one.
            int tDataQuantity = Values[0].ValueDatas.Count;
            Brush Mbrush;

            float X1, X2, Y1, Y2;
            float Z1;
            float Z2 = 0f;

            int i1 = 0;
            while (i1 < tQuantity)
            {
                Z1 = Values[i1].ZData;

                if (Z1 < ValZmin || Z1 > ValZMax)
                {

                }
                else
                {
                    if (i1 < tQuantity - 1) Z2 = Values[i1 + 1].ZData;
                    //-----------------------------------------
                    int i2 = 0;
                    while (i2 < tDataQuantity)
                    {
                        X1 = Values[i1].ValueDatas[i2].XData;
                        Y1 = Values[i1].ValueDatas[i2].YData;
                        //--------檢查X座標--------
                        if (X1 < ValXmin || X1 > ValXMax)
                        {

                        }
                        else
                        {
                            if (Y1 < ValYmin) Y1 = ValYmin;
                            if (Y1 > ValYMax) Y1 = ValYMax;

                            //寫入
                            //-------檢查上點(Z)-------
                            if (i1 < tQuantity - 1)
                            {
                                X2 = Values[i1 + 1].ValueDatas[i2].XData;
                                Y2 = Values[i1 + 1].ValueDatas[i2].YData;

                                if (Y2 < ValYmin)
                                {
                                    Y2 = ValYmin;
                                }
                                if (Y2 > ValYMax)
                                {
                                    Y2 = ValYMax;
                                }

                                if (Z2 >= ValZmin && Z2 <= ValZMax)
                                {
                                    if (X2 >= ValXmin && X2 <= ValXMax)
                                    {
                                        // Each segment gets its own Pen, built from the brush
                                        // AutoBrush returns for the two clamped end heights and
                                        // YReverse, so the colour is chosen per segment from the
                                        // heights it joins rather than once for the whole mesh.
                                        Mbrush = AutoBrush(Y1, Y2, YReverse);
                                        DrawLine(
                                            new Pen(Mbrush),
                                            ValueDataTransPointF(new Graph3DVector(X1, Y1, Z1), XReverse, YReverse, ZReverse),
                                            ValueDataTransPointF(new Graph3DVector(X2, Y2, Z2), XReverse, YReverse, ZReverse));
                                    }
                                }
                            }
                            //--------檢查左點-------
                            if (i2 < tDataQuantity - 1)
                            {
                                X2 = Values[i1].ValueDatas[i2 + 1].XData;
                                Y2 = Values[i1].ValueDatas[i2 + 1].YData;
                                if (Y2 < ValYmin)
                                {
                                    Y2 = ValYmin;
                                }
                                if (Y2 > ValYMax)
                                {
                                    Y2 = ValYMax;
                                }
                                //寫入
                                if (X2 >= ValXmin && X2 <= ValXMax)
                                {
                                    // Along-row segments follow the same rule, with the heights of
                                    // this point and the next one in the row.
                                    Mbrush = AutoBrush(Y1, Y2, YReverse);
                                    DrawLine(
                                 new Pen(Mbrush),
                                 ValueDataTransPointF(new Graph3DVector(X1, Y1, Z1), XReverse, YReverse, ZReverse),
                                 ValueDataTransPointF(new Graph3DVector(X2, Y2, Z1), XReverse, YReverse, ZReverse));
                                }
                            }
                        }
                        i2 += 1;
                    }
                }
                i1 += 1;
            }
        }

        /// <summary>
        /// 繪出3D填滿式線框
        /// </summary>
        /// <param name="Values">資料集合</param>
        /// <param name="PP">繪圖Pen物件</param>
        /// <param name="Color">填滿色彩物件</param>
        /// <param name="XReverse">顯示上是否反轉方向的X軸</param>
        /// <param name="YReverse">顯示上是否反轉方向的Y軸</param>
        /// <param name="ZReverse">顯示上是否反轉方向的Z軸</param>
        public void Draw3DFilledWireFrame(List<DataPoint3Ds> Values, Pen PP,  Brush Color, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            // Null or empty input draws nothing. The mesh is drawn as triangles between each pair
            // of adjacent rows and adjacent points, so at least two rows and two points per row
            // are needed for anything to appear.
            if (Values == null) return;
            if (Values.Count == 0) return;


            bool isReverseZ = ZReverse;
            bool isReverseX = XReverse;

            // The traversal flags start from the caller's reversal flags and are inverted when the
            // camera's Z or X coordinate is zero or positive. They only choose the order in which
            // cells are visited; the mapping calls below still receive the original XReverse and
            // ZReverse.
            if (CamPosition.Z >= 0) isReverseZ = !isReverseZ;
            if (CamPosition.X >= 0) isReverseX = !isReverseX;

            int tQuantity = Values.Count;
            int tDataQuantity = Values[0].ValueDatas.Count;

            int i1, i2, Loopvalue, Loop2value, addvalue;

            // Cells are indexed by their lower row, so i1 covers 0..tQuantity-2 in one direction
            // or the other. Example: with 4 rows, ascending visits 0, 1, 2 and stops at 3;
            // descending starts at 2 and stops at -1. With a single row the start equals the stop
            // value and the loop does not run.
            if (isReverseZ == true)
            {
                i1 = 0;
                Loopvalue = tQuantity - 1;
                addvalue = 1;
            }
            else
            {
                i1 = tQuantity - 2;
                Loopvalue = -1;
                addvalue = -1;
            }
            int addvalue2;
            // Points within a row use the same scheme: i2 covers 0..tDataQuantity-2, ascending
            // until tDataQuantity-1 or descending until -1. Later triangles are filled over
            // earlier ones, so this camera-dependent order decides which overlapping cells remain
            // visible.
            if (isReverseX == true)
            {
                Loop2value = tDataQuantity - 1;
                addvalue2 = 1;
            }
            else
            {
                Loop2value = -1;
                addvalue2 = -1;
            }

            float MX = 0;
            float MX2 = 0;
            float MX3 = 0;
            float MY0, MY;
            float MY2=0;
            float MY3=0;
            float MZ, MX0;
            float MZ2=0f;
            // The loops compare with != rather than < or >, so each stop value must be exactly one
            // step past the last valid index in the walking direction, as set above.
            while (i1 != Loopvalue)
            {
                MZ = Values[i1].ZData;

                if (MZ < ValZmin || MZ > ValZMax)
                {

                }
                else
                {
                    // Both rows of the pair must lie in the Z range; if the upper row is out, the
                    // goto skips every cell of this pair and moves on to the next i1.
                    MZ2 = Values[i1 + 1].ZData;
                    if (MZ2 < ValZmin || MZ2 > ValZMax)
                    {
                        goto loop1;
                    }
                    //-----------------------------------------
                    if (isReverseX == true)
                    {
                        i2 = 0;
                    }
                    else
                    {
                        // Starting at tDataQuantity-2 when walking down keeps i2+1 a valid index
                        // for the cell's second column of corners.
                        i2 = tDataQuantity - 2;
                    }

                    while (i2 != Loop2value)
                    {
                        // A cell has four corners: P0 (row i1, point i2), P (row i1+1, point
                        // i2+1), P2 (row i1+1, point i2) and P3 (row i1, point i2+1). P0 and the
                        // diagonal corner P are both required; if either X is outside the range
                        // the whole cell is skipped.
                        MX0 = Values[i1].ValueDatas[i2].XData;
                        if (MX0 < ValXmin || MX0 > ValXMax)
                        {

                        }
                        else
                        {
                            MY0 = Values[i1].ValueDatas[i2].YData;


                            MX = Values[i1 + 1].ValueDatas[i2 + 1].XData;
                            if (MX < ValXmin || MX > ValXMax)
                            {


                                // Jumping to loop2 still runs the i2 step, so a skipped cell does
                                // not stall the inner loop.
                                goto loop2;
                            }
                            MY = Values[i1 + 1].ValueDatas[i2 + 1].YData;
                            MX2 = Values[i1 + 1].ValueDatas[i2].XData;
                            MY2 = Values[i1 + 1].ValueDatas[i2].YData;
                            MX3 = Values[i1].ValueDatas[i2 + 1].XData;
                            MY3 = Values[i1].ValueDatas[i2 + 1].YData;

                            // All four heights are clamped into ValYmin..ValYMax, so a spike or a
                            // hole is drawn flat against the bounding plane instead of leaving a
                            // gap in the surface.
                            if (MY0 > ValYMax) MY0 = ValYMax;
                            if (MY0 < ValYmin) MY0 = ValYmin;
                            if (MY2 > ValYMax) MY2 = ValYMax;
                            if (MY2 < ValYmin) MY2 = ValYmin;
                            if (MY3 > ValYMax) MY3 = ValYMax;
                            if (MY3 < ValYmin) MY3 = ValYmin;
                            if (MY > ValYMax) MY = ValYMax;
                            if (MY < ValYmin) MY = ValYmin;
                            //------------------------------
                            if (MX2 >= ValXmin && MX2 <= ValXMax)
                            {
                                // The cell is split along the P0 to P diagonal into two triangles.
                                // This one is P0, P, P2 and is drawn only when P2's X is in range;
                                // it spans both rows, so its corners use MZ and MZ2.
                                DrawPolygon(
                                    Color,
                                    ValueDataTransPointF(new Graph3DVector(MX0, MY0, MZ), XReverse, YReverse, ZReverse),
                                    ValueDataTransPointF(new Graph3DVector(MX, MY, MZ2), XReverse, YReverse, ZReverse),
                                    ValueDataTransPointF(new Graph3DVector(MX2, MY2, MZ2), XReverse, YReverse, ZReverse),
                                PP);


                            }
                            if (MX3 >= ValXmin && MX3 <= ValXMax)
                            {
                                // The second triangle is P0, P, P3, with P3 on row i1 at MZ. Each
                                // half is tested on its own third corner, so a cell at the X edge
                                // may show only one of its two triangles.
                                DrawPolygon(
                                       Color,
                                       ValueDataTransPointF(new Graph3DVector(MX0, MY0, MZ), XReverse, YReverse, ZReverse),
                                       ValueDataTransPointF(new Graph3DVector(MX, MY, MZ2), XReverse, YReverse, ZReverse),
                                       ValueDataTransPointF(new Graph3DVector(MX3, MY3, MZ), XReverse, YReverse, ZReverse),
                                 PP);
                            }

                        }
                        //------------迴圈內部回報點
                        loop2:
                        i2 += addvalue2;
                    }


                }
                //----------------
                loop1:
                i1 += addvalue;
            }
        }

        /// <summary>
        /// 繪出3D填滿式僞彩色線框
        /// </summary>
        /// <param name="Values">資料集合</param>
        /// <param name="XReverse">顯示上是否反轉方向的X軸</param>
        /// <param name="YReverse">顯示上是否反轉方向的Y軸</param>
        /// <param name="ZReverse">顯示上是否反轉方向的Z軸</param>
        public void Draw3DFilledWireFramePseudoColor(List<DataPoint3Ds> Values, bool XReverse = false, bool YReverse = false, bool ZReverse = false)
        {
            if (Values == null) return;
            if (Values.Count == 0) return;


            bool isReverseZ = ZReverse;
            bool isReverseX = XReverse;

            // Same camera-dependent traversal, corner naming and triangle split as
            // Draw3DFilledWireFrame; the index ranges and skipping rules are identical.
            if (CamPosition.Z >= 0) isReverseZ = !isReverseZ;
            if (CamPosition.X >= 0) isReverseX = !isReverseX;

            int tQuantity = Values.Count;
            int tDataQuantity = Values[0].ValueDatas.Count;

            int i1, i2, Loopvalue, Loop2value, addvalue;

            if (isReverseZ == true)
            {
                i1 = 0;
                Loopvalue = tQuantity - 1;
                addvalue = 1;
            }
            else
            {
                i1 = tQuantity - 2;
                Loopvalue = -1;
                addvalue = -1;
            }
            int addvalue2;
            if (isReverseX == true)
            {
                Loop2value = tDataQuantity - 1;
                addvalue2 = 1;
            }
            else
            {
                Loop2value = -1;
                addvalue2 = -1;
            }

            float MX = 0;
            float MX2 = 0;
            float MX3 = 0;
            float MY0, MY;
            float MY2=0;
            float MY3=0;
            float MZ, MX0;
            float MZ2=0f;
            while (i1 != Loopvalue)
            {
                MZ = Values[i1].ZData;

                if (MZ < ValZmin || MZ > ValZMax)
                {

                }
                else
                {
                    MZ2 = Values[i1 + 1].ZData;
                    if (MZ2 < ValZmin || MZ2 > ValZMax)
                    {
                        goto loop1;
                    }
                    //-----------------------------------------
                    if (isReverseX == true)
                    {
                        i2 = 0;
                    }
                    else
                    {
                        i2 = tDataQuantity - 2;
                    }

                    while (i2 != Loop2value)
                    {
                        MX0 = Values[i1].ValueDatas[i2].XData;
                        if (MX0 < ValXmin || MX0 > ValXMax)
                        {

                        }
                        else
                        {
                            MY0 = Values[i1].ValueDatas[i2].YData;


                            MX = Values[i1 + 1].ValueDatas[i2 + 1].XData;
                            if (MX < ValXmin || MX > ValXMax)
                            {


                                goto loop2;
                            }
                            MY = Values[i1 + 1].ValueDatas[i2 + 1].YData;
                            MX2 = Values[i1 + 1].ValueDatas[i2].XData;
                            MY2 = Values[i1 + 1].ValueDatas[i2].YData;
                            MX3 = Values[i1].ValueDatas[i2 + 1].XData;
                            MY3 = Values[i1].ValueDatas[i2 + 1].YData;

                            if (MY0 > ValYMax) MY0 = ValYMax;
                            if (MY0 < ValYmin) MY0 = ValYmin;
                            if (MY2 > ValYMax) MY2 = ValYMax;
                            if (MY2 < ValYmin) MY2 = ValYmin;
                            if (MY3 > ValYMax) MY3 = ValYMax;
                            if (MY3 < ValYmin) MY3 = ValYmin;
                            if (MY > ValYMax) MY = ValYMax;
                            if (MY < ValYmin) MY = ValYmin;
                            //------------------------------
                            if (MX2 >= ValXmin && MX2 <= ValXMax)
                            {
                                // The fill brush and the outline Pen both come from AutoBrush
                                // calls with the same three clamped heights of the triangle, so
                                // colour is chosen per triangle from its corner heights rather
                                // than from one brush for the mesh.
                                DrawPolygon(
                                   AutoBrush(MY0, MY2, MY, YReverse),
                                    ValueDataTransPointF(new Graph3DVector(MX0, MY0, MZ), XReverse, YReverse, ZReverse),
                                    ValueDataTransPointF(new Graph3DVector(MX, MY, MZ2), XReverse, YReverse, ZReverse),
                                    ValueDataTransPointF(new Graph3DVector(MX2, MY2, MZ2), XReverse, YReverse, ZReverse),
                                   new Pen(AutoBrush(MY0, MY2, MY, YReverse))
                                );
                            }
                            if (MX3 >= ValXmin && MX3 <= ValXMax)
                            {
                                // The second triangle passes MY3, the height of P3, in place of
                                // MY2 when choosing its brush and pen.
                                DrawPolygon(
                                     AutoBrush(MY0, MY3, MY, YReverse),
                                  ValueDataTransPointF(new Graph3DVector(MX0, MY0, MZ), XReverse, YReverse, ZReverse),
                                  ValueDataTransPointF(new Graph3DVector(MX, MY, MZ2), XReverse, YReverse, ZReverse),
                                  ValueDataTransPointF(new Graph3DVector(MX3, MY3, MZ), XReverse, YReverse, ZReverse),
                                  new Pen(AutoBrush(MY0, MY3, MY, YReverse))
                                );
                            }

                        }
                        //------------迴圈內部回報點
                        loop2:
                        i2 += addvalue2;
                    }


                }
                //----------------
                loop1:
                i1 += addvalue;
            }
        }

        /// <summary>
        /// 繪出3D牆面圖
        /// </summary>
        /// <param name="Datas">資料集合</param>
        /// <param name="PP">繪圖Pen物件</param>
        /// <param name="Color">填滿的色彩物件</param>
        /// <param name="Z_Width">Z軸向寬度</param>
        /// <param name="isSideFilled">是否填滿</param>
        /// <param name="XReverse">是否反轉方向的X軸</param>
        /// <param name="YReverse">是否反轉方向的Y軸</param>
        /// <param name="ZReverse">是否反轉方向的Z軸</param>
        public void Draw3DWallsPlot(List<DataPoint3Ds> Datas, Pen PP, Brush Color, float Z_Width, bool isSideFilled, bool XReverse, bool YReverse, bool ZReverse)
        {
            //檢查
            if (Datas == null) return;
            // Null or empty input draws nothing. Each in-range row becomes one slab: the row's
            // profile extruded in Z by Z_Width and closed down to a base height.
            if (Datas.Count == 0) return;
            //Z
            bool isReverseZ = ZReverse;
            bool isReverseX = XReverse;

            // As in the filled meshes, the walk direction flips when the camera's Z or X is zero
            // or positive. Here each wall uses a single row, so i1 covers every index 0..Count-1.
            if (CamPosition.Z >= 0) isReverseZ = !isReverseZ;
            if (CamPosition.X >= 0) isReverseX = !isReverseX;

            int startvalue, addvalue, Loopvalue;
            // Example with 3 rows: ascending visits 0, 1, 2 and stops at 3; descending visits 2,
            // 1, 0 and stops at -1.
            if (isReverseZ == true)
            {
                startvalue = 0;
                Loopvalue = Datas.Count;
                addvalue = 1;
            }
            else
            {
                startvalue = Datas.Count - 1;
                Loopvalue = -1;
                addvalue = -1;
            }

            int addvalue2, Loopvalue2;
            float Mz_width1, Mz_width2;
            int i1 = startvalue, i2;
            while (i1 != Loopvalue)
            {
                DataPoint3Ds p = Datas[i1];
                // Rows with ZData outside the range are skipped whole by the goto, which still
                // advances i1.
                if (ValZmin <= p.ZData && ValZMax >= p.ZData)
                {

                }
                else
                {
                    goto loop;
                }

                // Points are walked in the same camera-dependent X direction, over every index
                // this time, since a step only looks ahead to i2+1 when i2 is not the last index.
                if (isReverseX == true)
                {
                    i2 = 0;
                    Loopvalue2 = p.ValueDatas.Count;
                    addvalue2 = 1;
                }
                else
                {
                    i2 = p.ValueDatas.Count - 1;
                    Loopvalue2 = -1;
                    addvalue2 = -1;
                }
                // The slab's two faces sit half the width either side of the row's Z, each clamped
                // separately. Example: ZData 2 and Z_Width 1 give faces at 2.5 and 1.5; with
                // ValZMax 2.2 the first face becomes 2.2 and the slab is thinner.
                Mz_width1 = p.ZData + Z_Width / 2f;
                Mz_width2 = p.ZData - Z_Width / 2f;
                if (Mz_width1 > ValZMax) Mz_width1 = ValZMax;
                if (Mz_width2 < ValZmin) Mz_width2 = ValZmin;
                //----------------------------
                List<PointF> MPoints1 = new List<PointF>();
                // MPoints1 collects the outline on the Mz_width1 face and MPoints2 the matching
                // outline on the Mz_width2 face; both are filled in step, so index k in each is
                // the same profile point.
                List<PointF> MPoints2 = new List<PointF>();

                while (i2 != Loopvalue2)
                {
                    // The last point has no successor, so it is added with only a clamp on Y,
                    // provided its X is in range.
                    if (i2 == p.ValueDatas.Count - 1)
                    {
                        if (ValXmin <= p.ValueDatas[i2].XData && ValXMax >= p.ValueDatas[i2].XData)
                        {
                            float Mymax = p.ValueDatas[i2].YData;
                            if (ValYmin > p.ValueDatas[i2].YData) Mymax = ValYmin;
                            if (ValYMax < p.ValueDatas[i2].YData) Mymax = ValYMax;
                            MPoints1.Add(
                                ValueDataTransPointF(new Graph3DVector(p.ValueDatas[i2].XData, Mymax, Mz_width1), XReverse, YReverse, ZReverse)
                            );
                            MPoints2.Add(
                              ValueDataTransPointF(new Graph3DVector(p.ValueDatas[i2].XData, Mymax, Mz_width2), XReverse, YReverse, ZReverse)
                            );
                        }
                    }
                    else
                    {
                        // Any other point looks at its successor plb2 to decide where the profile
                        // meets the Y range.
                        DataPoint3D plb = p.ValueDatas[i2];
                        DataPoint3D plb2 = p.ValueDatas[i2 + 1];
                        if (ValXmin <= plb.XData && ValXMax >= plb.XData)
                        {

                        }
                        else
                        {
                            // A point whose X is outside the range adds nothing, which shortens
                            // both lists together and keeps them paired.
                            goto loop1;
                        }
                        float Mymax = plb.YData;
                        float Laty = plb2.YData;
                        float Mxmax = plb.XData;
                        float Latx = plb2.XData;
                        float mlatY = Mymax;
                        float mlatX = Mxmax;

                        // When the point is above ValYMax but its successor is not, the point is
                        // moved along the segment to where it crosses ValYMax. Example: plb (0,
                        // 12), plb2 (4, 8), ValYMax 10 gives mlatX = (10-12)*(4-0)/(8-12)+0 = 2,
                        // so (2, 10) is used. The divisor cannot be zero, because plb2.Y is at
                        // most ValYMax and plb.Y is above it. If both are above, only Y is
                        // clamped.
                        if (ValYMax < plb.YData)
                        {
                            if (ValYMax >= plb2.YData)
                            {
                                mlatX = (ValYMax - Mymax) * (Latx - Mxmax) / (Laty - Mymax) + Mxmax;
                                mlatY = ValYMax;
                            }
                            else
                            {
                                mlatY = ValYMax;
                            }
                        }
                        else if (ValYmin > plb.YData)
                        {
                            // The mirror case for ValYmin: the crossing of the lower bound is used
                            // when the successor is at or above it, and Y is simply clamped when
                            // both are below.
                            if (ValYmin <= plb2.YData)
                            {
                                mlatX = (ValYmin - Mymax) * (Latx - Mxmax) / (Laty - Mymax) + Mxmax;
                                mlatY = ValYmin;
                            }
                            else
                            {
                                mlatY = ValYmin;
                            }
                        }
                        //寫入
                        MPoints1.Add(
                             ValueDataTransPointF(new Graph3DVector(mlatX, mlatY, Mz_width1), XReverse, YReverse, ZReverse)
                         );
                        MPoints2.Add(
                             ValueDataTransPointF(new Graph3DVector(mlatX, mlatY, Mz_width2), XReverse, YReverse, ZReverse)
                        );
                    }

                    //以下迴圈內部
                    loop1:
                    i2 += addvalue2;
                }

                //-----------
                float Xend = p.ValueDatas[p.ValueDatas.Count - 1].XData;
                // Xend and Xstart come from the last and first stored points whatever the walk
                // order, clamped into the X range; Yends is the base height, ValYmin, or ValYMax
                // when YReverse is set.
                float Xstart = p.ValueDatas[0].XData;
                float Yends = 0f;
                if ((YReverse == false)) Yends = ValYmin;

                if ((YReverse == true)) Yends = ValYMax;
                if (Xend > ValXMax) Xend = ValXMax;
                if (Xstart < ValXmin) Xstart = ValXmin;
                // The two base corners are appended so the outline closes back toward where it
                // began: an ascending walk ends near Xend, so Xend comes before Xstart, and a
                // descending walk ends near Xstart, so the order is swapped.
                if (isReverseX == true)
                {
                    MPoints1.Add(
                        ValueDataTransPointF(new Graph3DVector(Xend, Yends, Mz_width1), XReverse, YReverse, ZReverse)
                    );
                    MPoints1.Add(
                        ValueDataTransPointF(new Graph3DVector(Xstart, Yends, Mz_width1), XReverse, YReverse, ZReverse)
                    );
                    MPoints2.Add(
                        ValueDataTransPointF(new Graph3DVector(Xend, Yends, Mz_width2), XReverse, YReverse, ZReverse)
                    );
                    MPoints2.Add(
                         ValueDataTransPointF(new Graph3DVector(Xstart, Yends, Mz_width2), XReverse, YReverse, ZReverse)
                    );
                }
                else
                {
                    MPoints1.Add(
                      ValueDataTransPointF(new Graph3DVector(Xstart, Yends, Mz_width1), XReverse, YReverse, ZReverse)
                  );
                    MPoints1.Add(
                        ValueDataTransPointF(new Graph3DVector(Xend, Yends, Mz_width1), XReverse, YReverse, ZReverse)
                    );
                    MPoints2.Add(
                        ValueDataTransPointF(new Graph3DVector(Xstart, Yends, Mz_width2), XReverse, YReverse, ZReverse)
                    );
                    MPoints2.Add(
                         ValueDataTransPointF(new Graph3DVector(Xend, Yends, Mz_width2), XReverse, YReverse, ZReverse)
                    );
                }

                //-----------------------------
                for (int cx = 0; cx < ExtensionCollections.Count(MPoints1) - 3; cx++)
                    DrawPolygon(Color, MPoints2[cx], MPoints1[cx], MPoints1[cx + 1], MPoints2[cx + 1], PP);
                // The loop just above draws one quad between consecutive profile points of the two
                // faces, for cx below N-3, with N the value ExtensionCollections.Count gives for
                // MPoints1. Example: 5 points in range give N = 7 and strips for cx 0..3, covering
                // the 4 profile segments but not the base corners. When isSideFilled is set, the
                // whole face outline is then filled over those strips, the Mz_width1 face when
                // isReverseZ is true and the Mz_width2 face otherwise.
                if (isSideFilled == true)
                {
                    if (isReverseZ == true)
                    {
                        DrawPolygon(Color, MPoints1.ToArray(), PP);
                    }
                    else
                    {
                        DrawPolygon(Color, MPoints2.ToArray(), PP);
                    }
                    // Indices N-3 and N-2 are the last profile point and the first base corner, so
                    // this quad is the end wall from the profile down to the base; in the 5-point
                    // example it uses indices 4 and 5. It is drawn only here, after the face, and
                    // the N >= 3 guard keeps index N-3 from going negative.
                    if (ExtensionCollections.Count(MPoints1) >= 3)
                        DrawPolygon(Color, MPoints2[ExtensionCollections.Count(MPoints1) - 3], MPoints1[ExtensionCollections.Count(MPoints1) - 3], MPoints1[ExtensionCollections.Count(MPoints1) - 2], MPoints2[ExtensionCollections.Count(MPoints1) - 2], PP);
                }

                // Skipped rows jump here, so i1 still advances and the loop ends on the stop
                // value.
                loop:
                i1 += addvalue;
            }
        }

        /// <summary>
        /// 繪出座標軸文字
        /// </summary>
        /// <param name="Text">文字</param>
        /// <param name="Finfo">字型資訊</param>
        /// <param name="FColor">色彩</param>
        /// <param name="XReverse">是否反轉方向的X軸</param>
        /// <param name="YReverse">是否反轉方向的Y軸</param>
        /// <param name="ZReverse">是否反轉方向的Z軸</param>
        /// <param name="AxisType">座標軸類型</param>
        /// <param name="OffsetValue">文字偏移量</param>
        public void DrawAxisText(string Text, Font Finfo, Brush FColor, bool XReverse, bool YReverse, bool ZReverse, Graph3DAxies AxisType, float OffsetValue)
        {
            // S2 and S3 are the mapped middle and far end of the chosen axis along the box's
            // minimum edges; the angle between them sets the rotation of the label.
            PointF S1 = new PointF(), S2 = new PointF(), S3 = new PointF();
            //取得起始點
            switch (AxisType)
            {
                case Graph3DAxies.X:
                    S1 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYmin, ValZmin), XReverse, YReverse, ZReverse);
                    S2 = ValueDataTransPointF(new Graph3DVector(ValXmin + (ValXMax - ValXmin) * 0.5f, ValYmin, ValZmin), XReverse, YReverse, ZReverse);
                    S3 = ValueDataTransPointF(new Graph3DVector(ValXMax, ValYmin, ValZmin), XReverse, YReverse, ZReverse);
                    break;
                case Graph3DAxies.Y:
                    S1 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYmin, ValZmin), XReverse, YReverse, ZReverse);
                    S2 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYmin + (ValYMax - ValYmin) * 0.5f, ValZmin), XReverse, YReverse, ZReverse);
                    S3 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYMax, ValZmin), XReverse, YReverse, ZReverse);
                    break;
                case Graph3DAxies.Z:
                    S1 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYmin, ValZmin), XReverse, YReverse, ZReverse);
                    S2 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYmin, ValZmin + (ValZMax - ValZmin) * 0.5f), XReverse, YReverse, ZReverse);
                    S3 = ValueDataTransPointF(new Graph3DVector(ValXmin, ValYmin, ValZMax), XReverse, YReverse, ZReverse);
                    break;
                default:
                    break;
            }
            // GMin and Gmax select which Delta lengths widen the box for each axis; the Min values
            // take the smaller and the Max values the larger coordinate of the two, added to the
            // Virt bounds. For an AxisType outside X, Y and Z all vectors keep their default
            // values.
            Graph3DVector GMin = new Graph3DVector(), Gmax = new Graph3DVector();
            switch (AxisType)
            {
                case Graph3DAxies.X:
                    GMin = new Graph3DVector(0, 0, DeltaZ);
                    Gmax = new Graph3DVector(DeltaX, 0, DeltaZ);
                    break;
                case Graph3DAxies.Y:
                    GMin = new Graph3DVector(0, 0, DeltaZ);
                    Gmax = new Graph3DVector(DeltaX, DeltaY, DeltaZ);
                    break;
                case Graph3DAxies.Z:
                    GMin = new Graph3DVector(0, 0, 0);
                    Gmax = new Graph3DVector(DeltaX, 0, DeltaZ);
                    break;
                default:
                    break;
            }
            float MinX = (float)Math.Min(GMin.X, Gmax.X) + VirtXmin;
            float MinY = (float)Math.Min(GMin.Y, Gmax.Y) + VirtYmin;
            float MinZ = (float)Math.Min(GMin.Z, Gmax.Z) + VirtZmin;
            float MaxX = (float)Math.Max(GMin.X, Gmax.X) + VirtXMax;
            float MaxY = (float)Math.Max(GMin.Y, Gmax.Y) + VirtYMax;
            float MaxZ = (float)Math.Max(GMin.Z, Gmax.Z) + VirtZMax;

            Graph3DVector AA = new Graph3DVector();
            switch (AxisType)
            {
                case Graph3DAxies.X:
                    // OffsetValue moves the label away from the axis along Z for X and Y titles,
                    // and along X for the Z title. The Max bounds include the Delta length, so
                    // Min + (Max + Min) * 0.5 is the centre of the box (-L/2 + L/2 = 0).
                    AA = new Graph3DVector(MinX + (MaxX + MinX) * 0.5f, MinY, MinZ + OffsetValue);
                    break;
                case Graph3DAxies.Y:
                    AA = new Graph3DVector(MinX, MinY + (MaxY + MinY) * 0.5f, MinZ + OffsetValue);
                    break;
                case Graph3DAxies.Z:
                    AA = new Graph3DVector(MinX + OffsetValue, MinY, MinZ + (MaxZ + MinZ) * 0.5f);
                    break;
                default:
                    break;
            }
            // The label position is flipped to match the display orientation: X and Y are negated
            // when their reverse flag is set, while Z is negated when ZReverse is false, the
            // opposite convention to the other two axes. The result is mapped with
            // Vector3TransPointF, which takes no flags, so the flips must be applied here.
            if (XReverse == true) AA.X *= -1;
            if (YReverse == true) AA.Y *= -1;
            if (ZReverse == false) AA.Z *= -1;
            PointF AAB = Vector3TransPointF(AA);

            //旋轉
            float Angle = Calcul_BetweenAngle(S2, S3);
            //取得大小
            SizeF DrawSize = MeasureString(Text, Finfo, null);
            // In both branches the label is moved to AAB, rotated by Angle, and drawn at minus
            // half its measured size, so the centre of the text rather than its top-left corner
            // lands on the anchor. Which branch runs depends only on whether g is null.
            if (g != null)
            {
                // Var.RenderTempData and Var.RenderTempResetData bracket the drawing calls, and
                // the transform is reset before the second one runs.
                Var.RenderTempData(g);
                Var.RenderOption(g, RenderTypes.QualityDrawing);

                //繪圖
                g.TranslateTransform(AAB.X, AAB.Y);
                g.RotateTransform(Angle);
                g.DrawString(Text, Finfo, FColor, new PointF(-DrawSize.Width * 0.5f, -DrawSize.Height * 0.5f));
                g.ResetTransform();
                Var.RenderTempResetData(g);
            }
            else
            {
                // In the gr branch the TransformGroup applies its children in order: the
                // translation first, then a rotation about AAB. Because the translated origin is
                // already at AAB, the rotation keeps the label centred there, matching the g
                // branch.
                TranslateTransform MM = new TranslateTransform(AAB.X, AAB.Y);
                RotateTransform MM2 = new RotateTransform(Angle, AAB.X, AAB.Y);
                TransformGroup mm3 = new TransformGroup();

                mm3.Children.Add(MM);
                mm3.Children.Add(MM2);
                //修正原點
                gr.PushTransform(mm3);
                // Text containing a CR LF pair goes through CoreMultiLinWPF with centre alignment;
                // a single line is converted by TransGDiFont and drawn with the brush turned into
                // a media brush.
                if (Text.Contains("\r\n"))
                {
                    CoreMultiLinWPF(Text, FColor, Finfo, new System.Windows.Point(-DrawSize.Width * 0.5f, -DrawSize.Height * 0.5f), BD_HAlign.Center);
                }
                else
                {
                    var MD = TransGDiFont(Text, Finfo);
                    gr.DrawText(MD, ExtensionDrawing.ToMediaBrush(FColor), new System.Windows.Point(-DrawSize.Width * 0.5f, -DrawSize.Height * 0.5f));
                }
                // Pop removes the transform group pushed above, so later drawing on gr is not
                // translated or rotated.
                gr.Pop();
            }
        }

        /// <summary>
        /// 繪出座標軸刻度文字
        /// </summary>
        /// <param name="Text">文字</param>
        /// <param name="Point">繪出座標</param>
        /// <param name="Info">座標軸資料</param>
        public void DrawRullerText(string Text, Graph3DVector Point, RullerInfo3D Info)
        {
            // Every offset starts at 0, and only the two settings that belong to the ruler's axis
            // can change it: CENTER gives half of RullerLen, MINUS gives the full length, and any
            // other value leaves 0.
            float OffsetX = 0, OffsetY = 0, OffsetZ = 0;
            // RullerDirect1 and RullerDirect2 map to a different pair of axes per ruler: an X
            // ruler to Y and Z, a Y ruler to Z and X, a Z ruler to X and Y. Example: an X ruler
            // with RullerLen 10, RullerDirect1 CENTER and RullerDirect2 MINUS gives OffsetY 5 and
            // OffsetZ 10.
            switch (Info.RullerType)
            {
                case Graph3DAxies.X:
                    switch (Info.RullerDirect1)
                    {
                        case Graph3DRullerDirects.CENTER:
                            OffsetY = Info.RullerLen / 2f;
                            break;
                        case Graph3DRullerDirects.MINUS:
                            OffsetY = Info.RullerLen;
                            break;
                    }
                    switch (Info.RullerDirect2)
                    {
                        case Graph3DRullerDirects.CENTER:
                            OffsetZ = Info.RullerLen / 2f;
                            break;
                        case Graph3DRullerDirects.MINUS:
                            OffsetZ = Info.RullerLen;
                            break;
                    }
                    break;
                case Graph3DAxies.Y:
                    switch (Info.RullerDirect1)
                    {
                        case Graph3DRullerDirects.CENTER:
                            OffsetZ = Info.RullerLen / 2f;
                            break;
                        case Graph3DRullerDirects.MINUS:
                            OffsetZ = Info.RullerLen;
                            break;
                    }
                    switch (Info.RullerDirect2)
                    {
                        case Graph3DRullerDirects.CENTER:
                            OffsetX = Info.RullerLen / 2f;
                            break;
                        case Graph3DRullerDirects.MINUS:
                            OffsetX = Info.RullerLen;
                            break;
                    }
                    break;
                case Graph3DAxies.Z:
                    switch (Info.RullerDirect1)
                    {
                        case Graph3DRullerDirects.CENTER:
                            OffsetX = Info.RullerLen / 2f;
                            break;
                        case Graph3DRullerDirects.MINUS:
                            OffsetX = Info.RullerLen;
                            break;
                    }
                    switch (Info.RullerDirect2)
                    {
                        case Graph3DRullerDirects.CENTER:
                            OffsetY = Info.RullerLen / 2f;
                            break;
                        case Graph3DRullerDirects.MINUS:
                            OffsetY = Info.RullerLen;
                            break;
                    }
                    break;
            }
            // Nothing is drawn without TextInfo. Only the offset on the axis named by FontDirect
            // reaches Draw3DText; continuing the example, FontDirect Y passes 5 and FontDirect X
            // passes 0.
            if ((Info.TextInfo != null))
            {
                switch (Info.TextInfo.FontDirect)
                {
                    case Graph3DAxies.X:
                        Draw3DText(Text, Point, Info.TextInfo, OffsetX);
                        break;
                    case Graph3DAxies.Y:
                        Draw3DText(Text, Point, Info.TextInfo, OffsetY);
                        break;
                    case Graph3DAxies.Z:
                        Draw3DText(Text, Point, Info.TextInfo, OffsetZ);
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the quad first and outlines it second, so the edge is drawn on top of the fill;
        /// the outline pen is built here from EdgeColor and Penwidth.
        /// </summary>
        private void DrawPolygon(Brush Color, PointF X1, PointF X2, PointF X3, PointF X4, float Penwidth, Brush EdgeColor)
        {
            FillPolygon(Color, new PointF[] { X1, X2, X3, X4 });
            DrawPolygon(new Pen(EdgeColor, Penwidth),new PointF[] { X1, X2, X3, X4 });
        }

        /// <summary>
        /// Same fill-then-outline order with a pen supplied by the caller; the bar faces and wall
        /// strips go through this four-corner form.
        /// </summary>
        private void DrawPolygon(Brush Color, PointF X1, PointF X2, PointF X3, PointF X4, Pen PP)
        {
            FillPolygon(Color, new PointF[] { X1, X2, X3, X4 });
            DrawPolygon(PP, new PointF[] { X1, X2, X3, X4 });

        }

        /// <summary>
        /// Three-corner form used for the two triangles of each filled mesh cell.
        /// </summary>
        private void DrawPolygon(Brush Color, PointF X1, PointF X2, PointF X3, Pen PP)
        {
            FillPolygon(Color, new PointF[] { X1, X2, X3 });
            DrawPolygon(PP, new PointF[] { X1, X2, X3 });
        }

        /// <summary>
        /// Array form used for the whole wall face, whose corner count depends on how many profile
        /// points were in range.
        /// </summary>
        private void DrawPolygon(Brush Color, PointF[] XX, Pen PP)
        {
            FillPolygon(Color, XX);
            DrawPolygon(PP, XX);
        }

        /// <summary>
        /// 繪圖
        /// </summary>
        /// <param name="Start">開始座標</param>
        /// <param name="End">結束座標</param>
        /// <param name="Color">繪圖色彩與大小</param>
        /// <param name="Thickness">線條厚度</param>
        public void DrawLine3D(Graph3DVector Start, Graph3DVector End, Brush Color, float Thickness = 1)
        {
            // Unlike the data shapes above, this maps raw vectors through Vector3TransPointF, so
            // no reversal flags and no clamping to the value box are applied; a new Pen is built
            // from Color and Thickness on each call.
            DrawLine(new Pen(Color, Thickness), Vector3TransPointF(Start), Vector3TransPointF(End));
        }

        /// <summary>
        /// 繪出3D線條
        /// </summary>
        /// <param name="Start">起始座標</param>
        /// <param name="End">結束座標</param>
        /// <param name="PP">繪圖Pen物件</param>
        public void DrawLine3D(Graph3DVector Start, Graph3DVector End, Pen PP)
        {
            // Same mapping as the overload above, with a pen supplied by the caller instead of one
            // built from a brush and thickness.
            DrawLine(PP, Vector3TransPointF(Start), Vector3TransPointF(End));
        }

        /// <summary>
        /// 繪出3D文字
        /// </summary>
        /// <param name="Text">字串</param>
        /// <param name="Size">尺寸大小</param>
        /// <param name="Font">字型</param>
        /// <param name="Color">色彩</param>
        /// <param name="Point">座標點</param>
       public void DrawText(string Text, float Size, string Font, Brush Color, Graph3DVector Point)
        {
            // The font size is multiplied by ZOOM, so the text size follows the zoom setting, and
            // the anchor point is mapped with Vector3TransPointF as in DrawLine3D, without
            // reversal flags.
            DrawString(Text, new Font(Font, Size * ZOOM), Color, Vector3TransPointF(Point));
        }
    }
}
