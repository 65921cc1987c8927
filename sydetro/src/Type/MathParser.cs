using System;
using System.Data;

namespace sydetro.Type
{
    /// <summary>
    /// 사칙연산 수식 계산 (예: "(10.5 * 2) + 3")
    /// </summary>
    public class MathParser
    {
        private readonly DataTable calcTable = new DataTable();

        public double Calculate(string expression)
        {
            // DataTable.Compute throws on a malformed expression. Its object result is converted
            // to double.
            return Convert.ToDouble(calcTable.Compute(expression, ""));
        }
    }
}
