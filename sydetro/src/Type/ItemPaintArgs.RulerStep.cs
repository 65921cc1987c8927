/*
 * Works out ruler steps for painting: how many gaps lie between large ruler ticks, and how much
 * value or time one tick covers once small ticks fill those gaps.
 */
using System;
using Microsoft.VisualBasic;
using sydetro.Type;

namespace sydetro.Type
{
    public partial class ItemPaintArgs : EventArgs
    {
        #region "Function..!"
        public int XRullerLargeCount(GraphXYRulerGDI LargeRuler, GraphXYRulerGDI SmallRuler)
        {
            return LargeRuler.RulerCount - 1;
        }

        public double RullerOneUnit(RulerTypesGDI DataValue, GraphXYRulerGDI LargeRuler, GraphXYRulerGDI SmallRuler)
        {
            double functionReturnValue = 0;
            try
            {
                // Counts every tick, large plus small ones in each gap; e.g. 3 large and 4 small
                // give 3 + 2*4 = 11 ticks, so 10 intervals.
                int tmpRCnt = LargeRuler.RulerCount + ((LargeRuler.RulerCount - 1) * SmallRuler.RulerCount);
                switch (DataValue.RullerDisplayType)
                {
                    case RullerDisplayTypes.Number:
                        functionReturnValue = (DataValue.MAXVALUE - DataValue.MINVALUE) / (tmpRCnt - 1);
                        break;
                    case RullerDisplayTypes.DateTime:
                        // Ticks is a long, so this division truncates to whole ticks before being
                        // widened to double.
                        functionReturnValue = DataValue.MAXDATETIME.Subtract(DataValue.MINDATETIME).Ticks / (tmpRCnt - 1);
                        break;
                    case RullerDisplayTypes.Text:
                        // Text rulers have no numeric step, so the result stays 0.
                        break;
                }
            }
            catch (Exception e)
            {
                // On failure the current method's name goes to Exception and 0 is returned.
                Exception("에러 함수명 : " + System.Reflection.MethodBase.GetCurrentMethod().Name, e);
            }
            return functionReturnValue;
        }
        #endregion
    }
}
