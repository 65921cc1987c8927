/*
 * Lays out WinForms controls in rows, in one of two modes chosen by the constructor. In grid mode,
 * Xpoints gives the left edge of each column, and controls go at the current 1-based Row and Col.
 * A row wraps when a control would pass MaxWidth or run out of columns, and each row's top is
 * CurHeight plus SpaceHeight per earlier row. In one-line mode, each call to the array
 * AddComponent fills one row from left to right with a fixed horizontal gap. Every AddComponent
 * overload returns at once in the other mode, and GetNextTop and GetNextLocation give where
 * content below the last used row may begin.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace sydetro.Win.Extension
{
    public class CompArranger
    {
        private int CurHeight = 0;
        /// <summary>
        /// Column left edges, indexed from Col as Xpoints[Col - 1]; the column scans below move
        /// forward while an edge is smaller, so they treat the array as ascending.
        /// </summary>
        public int[] Xpoints = null;

        private int SpaceHeight = 0;

        private int Row = 1;
        private int Col = 1;
        private int MaxWidth = -1;
        /// <summary>
        /// Row that the latest AddComponent placed controls on; GetNextTop measures from the row
        /// after it.
        /// </summary>
        private int LastRow = 1;
        private bool isOneLineComp = false;
        private int OneLineTop = 0;
        private int OneLineLeft = 0;

        /// <summary>
        /// Static, so the one-line constructor overwrites the gap for every instance, not only its
        /// own.
        /// </summary>
        public static int OneLineHSpace = 5;

        public CompArranger(int _CurHeight, int[] _Xpoints, int _SpaceHeight, int _MaxWidth)
        {
            CurHeight = _CurHeight;
            Xpoints = _Xpoints;
            SpaceHeight = _SpaceHeight;
            MaxWidth = _MaxWidth;
            Row = 1;
            Col = 1;
            isOneLineComp = false;
        }

        /// <summary>
        /// In this mode Xpoints stays null and MaxWidth stays -1, so only the array AddComponent
        /// places controls.
        /// </summary>
        public CompArranger(int _OneLineLeft, int _OneLineTop, int _SpaceHeight, int _OneLineHSpace)
        {
            isOneLineComp = true;
            OneLineLeft = _OneLineLeft;
            OneLineTop = _OneLineTop;
            SpaceHeight = _SpaceHeight;
            OneLineHSpace = _OneLineHSpace;
        }

        /// <summary>
        /// Places a whole group of controls on one new line, or hides them all without using up a
        /// line when isVisible is false.
        /// </summary>
        public void AddComponent(Control[] target, int[] vAlignSpace, bool isVisible)
        {
            if (!isOneLineComp) return;

            if (target == null) return;
            if (!isVisible)
            {
                for (int i = 0; i < target.Length; i++)
                    target[i].Visible = false;

                return;
            }

            // With OneLineTop 10 and SpaceHeight 30, the first call uses top 10 and the second
            // uses (2 - 1) * 30 + 10 = 40.
            var top = (Row - 1) * SpaceHeight + OneLineTop;
            var left = OneLineLeft;

            for (int i = 0; i < target.Length; i++)
            {
                var v = 0;
                // A null or short vAlignSpace means zero vertical offset for the controls it does
                // not cover.
                if (vAlignSpace != null && vAlignSpace.Length > i) v = vAlignSpace[i];
                target[i].Top = top + v;
                target[i].Left = left;
                target[i].Visible = true;
                left += target[i].Width + OneLineHSpace;
            }

            LastRow = Row;
            Row++;
        }

        /// <summary>
        /// Returns true when target1 and target2 cannot both fit on the current row, or when the
        /// column scan runs off the end of Xpoints. Example: with Xpoints {10, 100, 200, 300},
        /// MaxWidth 400, Col 1, target1 width 120 and target2 width 150, w1 is 130. It is then
        /// snapped to 200, the first column edge at or past it, and 200 + 150 = 350 fits, so the
        /// result is false.
        /// </summary>
        public bool CheckPairComponent(Control target1, int TargetWidth1 = -1, Control target2 = null, int TargetWidth2 = -1, List<Control> moreCtls = null)
        {
            var rvalue = false;
            var w1 = 0;
            try
            {
                w1 = Xpoints[Col - 1];
            }
            catch
            {
                rvalue = true;
                return rvalue;
            }

            if (TargetWidth1 > 0)
            {
                w1 += TargetWidth1;
            }
            else
            {
                w1 += target1.Width;
            }

            if (w1 > MaxWidth)
            {
                rvalue = true;
                return rvalue;
            }

            var tmpCol = Col;
            while (true)
            {
                try
                {
                    if (w1 > Xpoints[tmpCol])
                    {
                        tmpCol++;
                    }
                    else
                    {
                        w1 = Xpoints[tmpCol];
                        break;
                    }
                }
                catch
                {
                    rvalue = true;
                    return rvalue;
                }
            }

            // Each extra control adds its width plus a 3-pixel gap to the second control's width.
            var intv = 3;
            var w2 = target2.Width;
            if (TargetWidth2 > 0)
                w2 = TargetWidth2;

            if (moreCtls != null && moreCtls.Count > 0)
            {
                for (int i = 0; i < moreCtls.Count; i++)
                    w2 += moreCtls[i].Width + intv;
            }

            w1 += w2;
            if (w1 > MaxWidth)
                rvalue = true;
            return rvalue;
        }

        public void NewLine()
        {
            Col = 1;
            Row++;
        }

        public bool isFirstCol()
        {
            if (Col == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetCurrentTop()
        {
            return CurHeight + (SpaceHeight * (Row - 1));
        }

        /// <summary>
        /// Adds the step between the two columns before the last one onto the last edge: for {10,
        /// 100, 200, 300} this is 200 - 100 + 300 = 400. It needs at least three entries.
        /// </summary>
        public int GetRightPoint()
        {
            int peck = Xpoints.Length;
            return Xpoints[peck - 2] - Xpoints[peck - 3] + Xpoints[peck - 1];
        }

        public static int GetMaxWidth(int[] Xpoints)
        {
            int peck = Xpoints.Length;
            return Xpoints[peck - 2] - Xpoints[peck - 3] + Xpoints[peck - 1];
        }

        /// <summary>
        /// Places target in the current column and target2 in the first column that target clears,
        /// with moreCtls chained to target2's right. It then moves Col past everything placed.
        /// </summary>
        public void AddComponent(Control target, int VSpace, int TargetWidth, Control target2, int VSpace2 = 0,
            int TargetWidth2 = -1, List<Control> moreCtls = null)
        {
            if (isOneLineComp) return;

            // The fit check is passed null for moreCtls, so only target and target2 decide whether
            // the row wraps first.
            if (CheckPairComponent(target, TargetWidth, target2, TargetWidth2, null))
            {
                Col = 1;
                Row++;
            }

            LastRow = Row;

            target.Left = Xpoints[Col - 1];
            target.Top = CurHeight + (SpaceHeight * (Row - 1)) + VSpace;
            if (TargetWidth > 0)
                target.Width = TargetWidth;

            Col++;
            // Skips every column whose left edge lies inside target, so target2 never overlaps it.
            while (Col < Xpoints.Length && target.Left + target.Width > Xpoints[Col - 1])
                Col++;
            target2.Left = Xpoints[Col - 1];
            target2.Top = CurHeight + (SpaceHeight * (Row - 1)) + VSpace2;
            if (TargetWidth2 > 0)
                target2.Width = TargetWidth2;

            var intv = 3;
            var tmpWidth = 0;
            if (moreCtls != null && moreCtls.Count > 0)
            {
                // Extra controls share target2's top and sit 3 pixels apart; tmpWidth collects
                // their widths for the column scan below.
                var carLeft = target2.Right;
                for (int i = 0; i < moreCtls.Count; i++)
                {
                    carLeft += intv;
                    moreCtls[i].Left = carLeft;
                    moreCtls[i].Top = target2.Top;

                    tmpWidth += moreCtls[i].Width + intv;
                }
            }

            Col++;

            if (Col >= Xpoints.Length)
            {
                Col = 1;
                Row++;
            }
            else
            {
                // Moves on two columns at a time until a column edge lies past the right end of
                // target2 and its extras, and wraps to a new row if the edges run out.
                while (true)
                {
                    if ((target2.Left + target2.Width + tmpWidth) > Xpoints[Col - 1])
                    {
                        Col = Col + 2;
                        if (Col >= Xpoints.Length)
                        {
                            Col = 1;
                            Row++;
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }

            }
        }


        /// <summary>
        /// Places one control in the current grid column, wrapping first if the column is past the
        /// end or the control would pass MaxWidth. It wraps after if its right edge still passes
        /// MaxWidth.
        /// </summary>
        public void AddComponent(Control target, int VSpace = 0, int TargetWidth = -1)
        {
            if (isOneLineComp) return;

            bool willWidthOver = false;
            if (Col >= Xpoints.Length)
            {
                Col = 1;
                Row++;
            }

            var CurWidth = 0;
            // If Xpoints has no entry at Col - 1, the width check starts from 0.
            try
            {
                CurWidth = Xpoints[Col - 1];
            }
            catch
            {
                //none ignore
            }
            if (TargetWidth > 0)
            {
                CurWidth += TargetWidth;
            }
            else
            {
                CurWidth += target.Width;
            }

            if (CurWidth > MaxWidth)
            {
                Col = 1;
                Row++;
            }

            LastRow = Row;

            target.Left = Xpoints[Col - 1];
            target.Top = CurHeight + (SpaceHeight * (Row - 1)) + VSpace;
            if (TargetWidth > 0)
                target.Width = TargetWidth;

            if (target.Left + target.Width > MaxWidth)
            {
                willWidthOver = true;
            }

            Col++;
            if (Col >= Xpoints.Length | willWidthOver)
            {
                Col = 1;
                Row++;
            }
            else
            {
                // Tests the edge one past the next column, and always steps one more when it
                // stops. With Xpoints {10, 100, 200, 300} and a 50-wide control at 10, Col ends at
                // 3, so the next control goes to 200. A 250-wide control ends with Col 4, so the
                // next control goes to 300.
                while (true)
                {
                    if (target.Left + target.Width > Xpoints[Col])
                    {
                        Col++;
                        if (Col >= Xpoints.Length)
                        {
                            Col = 1;
                            Row++;
                            break;
                        }
                    }
                    else
                    {
                        Col++;
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Gives the top of the row after LastRow rather than after Row, so a row opened by a wrap
        /// or NewLine without any controls is not counted.
        /// </summary>
        public int GetNextTop()
        {
            if (isOneLineComp)
            {
                return OneLineTop + (SpaceHeight * (LastRow));
            }
            else
            {
                return CurHeight + (SpaceHeight * (LastRow));
            }
        }

        public System.Drawing.Point GetNextLocation()
        {
            if (isOneLineComp)
            {
                return new System.Drawing.Point(OneLineLeft, GetNextTop());
            }
            else
            {
                return new System.Drawing.Point(Xpoints[0], GetNextTop());
            }
        }
    }

}
