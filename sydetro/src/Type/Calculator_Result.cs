/*
 * Carries a calculation outcome: an error flag, a message, and a result that defaults to NaN.
 */
using System;

namespace sydetro.Type
{
    public class Calculator_Result
    {
        public bool isError = false;
        public string Message = "";
        public Double Result = Double.NaN;
    }
}
