using System;

namespace sydetro.Type
{
    /// <summary>
    /// Holds the outcome of one script run. Every field starts empty, zero or false until the
    /// runner fills it.
    /// </summary>
    public class LuaRunResult
    {
        public bool Success = false;
        public ResultFlag Flag;
        public string LuaScript = "";
        public string[] SourceLines = null;
        public string TransedScript = "";
        public string FullError = "";
        public string CoreError = "";
        public int HaveLineNo = 0;
        public string ErrorLineString = "";

        public System.Collections.Specialized.NameValueCollection ResultTable = new System.Collections.Specialized.NameValueCollection();

    }
}
