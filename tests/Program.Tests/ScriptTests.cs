using System.Collections.Generic;
using SharpLua;
using sydetro.Base.Extension;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    // A script run as MainWindow_1.RunScript runs it: sydetro's Lua extension, with SetData/GetData
    // registered as MainWindow_1.RegisterFunction registers them (MainWindow can't be made under Mono).
    public class ScriptTests
    {
        /// <summary>
        /// Keys are stored upper-case, so "d100" and "D100" reach the same entry.
        /// </summary>
        readonly Dictionary<string, int> ALLDATA = new Dictionary<string, int>();

        public void SetData(string address, int value) { ALLDATA[address.ToUpper()] = value; }

        /// <summary>
        /// An address never set reads as 0 rather than failing.
        /// </summary>
        public object GetData(string address) { return ALLDATA.ContainsKey(address.ToUpper()) ? ALLDATA[address.ToUpper()] : 0; }

        void RegisterFunction(LuaInterface lua)
        {
            // The methods are found by name with GetMethod(string), which sees public methods
            // only, so SetData and GetData must stay public and keep these names.
            lua.RegisterFunction("SetData", this, GetType().GetMethod("SetData"));
            lua.RegisterFunction("GetData", this, GetType().GetMethod("GetData"));
        }

        LuaRunResult Run(string aScript)
        {
            // This check callback accepts every script and passes its source on unchanged.
            return new Lua().RunLuaScript("MiledorLua", aScript, RegisterFunction, (lua, source) => new ProcessResult { Success = true, ResultString = source });
        }

        [Fact]
        public void ScriptReadsAndWritesDataAndGivesItsVariables()
        {
            // Set in lower case and read in upper case: 20 * 2 = 40 goes to x, and 40 + 1 = 41
            // goes to D101.
            SetData("d100", 20);
            var lResult = Run("x = GetData(\"D100\") * 2\r\n\r\nSetData(\"D101\", x + 1)");
            Assert.True(lResult.Success, lResult.FullError);
            // ResultTable gives variable values as strings, so x reads as "40".
            Assert.Equal("40", lResult.ResultTable["x"]);
            Assert.Equal(41, ALLDATA["D101"]);
        }

        [Fact]
        public void ARuntimeErrorReportsItsScriptLine()
        {
            var lResult = Run("a = 1\r\n\r\nb = 2\r\nc = nil + a\r\nd = 4");
            Assert.False(lResult.Success);
            Assert.Equal(ResultFlag.HaveLine, lResult.Flag);   // the flag MainWindow_1 shows the line for
            Assert.Equal(4, lResult.HaveLineNo);
            Assert.Equal("c = nil + a", lResult.ErrorLineString);
        }

        // The address check before the run fails on line 2: flagged HaveLine with that line's text.
        [Fact]
        public void AFailedAddressCheckReportsItsScriptLine()
        {
            // ErrorLine = 1 names the second line, so the check's line index counts from zero. The
            // script is split on a bare "\n" as well.
            var lResult = new Lua().RunLuaScript("MiledorLua", "x = 1\nSetData('ZZ9', 1)", l => { },
                (l, s) => new ProcessResult { Success = false, ErrorMessage = "unknown address", ErrorLine = 1, ResultString = s });
            Assert.False(lResult.Success);
            Assert.Equal(ResultFlag.HaveLine, lResult.Flag);
            Assert.Equal("SetData('ZZ9', 1)", lResult.ErrorLineString);
        }
    }
}
