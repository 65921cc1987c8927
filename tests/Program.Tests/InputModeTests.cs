using sydetro.Base.Extension;
using sydetro.Type;
using Xunit;

namespace Program.Tests
{
    public class InputModeTests
    {
        // As MainWindow runs a script whose address check fails on line 2: the result is flagged
        // HaveLine, the flag MainWindow reads to show the message with its line.
        [Fact]
        public void FailedScriptIsFlaggedWithItsLine()
        {
            LuaRunResult lResult = new Lua().RunLuaScript("MiledorLua", "x = 1\nSetData('ZZ9', 1)", l => { },
                (l, s) => new ProcessResult { Success = false, ErrorMessage = "unknown address", ErrorLine = 1, ResultString = s });
            Assert.False(lResult.Success);
            Assert.Equal(ResultFlag.HaveLine, lResult.Flag);
            Assert.Equal("SetData('ZZ9', 1)", lResult.ErrorLineString);
        }
    }
}
