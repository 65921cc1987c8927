/*
 * Runs a Lua script through SharpLua after a caller-supplied rewrite step and packs the outcome
 * into a LuaRunResult. RunLuaScript gets an interpreter and lets the caller register functions. It
 * then hands the text to ProcessCommand, which calls the rewrite callback, drops blank lines, and
 * records a line map and the names assigned with "=". RunLuaScript executes the compacted text. It
 * turns a Lua exception into a short message plus a source line through that map, and on success
 * reads each recorded name back from the interpreter. LineInfo and VarNames are created for each
 * run and filled only by ProcessCommand.
 */
using sydetro.Type;
using SharpLua;
using System;
using System.Collections.Generic;
using System.IO;
   
namespace sydetro.Base.Extension
{
    public class Lua
    {
        public LuaRunResult RunLuaScript(string ChunkName, string LuaScript, Action<LuaInterface> RegisterFunction, Func<LuaInterface, string, ProcessResult> ProcessScriptText)
        {
            LuaRunResult Result = new LuaRunResult();

            Result.LuaScript = LuaScript;

            LuaInterface lua = LuaRuntime.GetLua();
            RegisterFunction(lua);

            SortedList<int, int> LineInfo = new SortedList<int, int>();
            List<string> VarNames = new List<string>();

            // CRLF is normalized before splitting, so SourceLines[0] is the first source line, and
            // the error branches below index this array.
            Result.SourceLines = LuaScript.ReplaceEx("\r\n", "\n").Split("\n");

            // ProcessCommand must run before DoString because it fills LineInfo and VarNames,
            // which the error and success branches read.
            ProcessResult Process = ProcessCommand(lua, LuaScript, LineInfo, VarNames, ProcessScriptText);

            Result.TransedScript = Process.ResultString;
            if (Process.Success == false)
            {
                Result.Success = false;
                Result.Flag = ResultFlag.Error_HaveLineNo;
                Result.CoreError = Process.ErrorMessage;
                Result.HaveLineNo = Process.ErrorLine;
                // The callback's ErrorLine is used directly as the array index here, while the
                // Lua-error path below subtracts one.
                Result.ErrorLineString = Result.SourceLines[Result.HaveLineNo];
                Result.FullError = "Address Validate Error - " + Process.ErrorMessage;
                return Result;
            }

            bool Has_Exception = false;
            int ErrorLine = 0;
            try
            {
                lua.DoString(Result.TransedScript, ChunkName);
            }
            catch (Exception e)
            {
                Has_Exception = true;
                ErrorLine = 0;
                Result.FullError = e.ToTrim();
                Result.ErrorLineString = "";
                // Example trimming: "[string \"chunk\"]:3: attempt to call a nil value" first
                // loses any "stack traceback:" tail. Cutting through "]:" then gives "3:
                // attempt...". The "3:" prefix goes too because its colon sits at index 1 (at most
                // 6), leaving "attempt to call a nil value".
                Result.CoreError = Result.FullError.ReplaceEx("SharpLua.LuaException:", "").ToTrim();

                try
                {
                    int P1 = Result.CoreError.indexOfEx("stack traceback:");
                    if (P1 >= 0) Result.CoreError = Result.CoreError.Substring(0, P1).RemoveRight("\r\n").RemoveRight("\n");
                    P1 = Result.CoreError.indexOfEx("]:");
                    if (P1 >= 0) Result.CoreError = Result.CoreError.Substring(P1 + 2);
                    P1 = Result.CoreError.indexOfEx(":");
                    if (P1 >= 0 && P1 <= 6) Result.CoreError = Result.CoreError.Substring(P1 + 1).RemoveLeft(" ");

                    // The number between "\"]:" and the next ":" is a line of the compacted
                    // script. LineInfo turns it into a 1-based line of the rewritten text, which
                    // is then used as a line of SourceLines. A key missing from LineInfo throws
                    // and is caught below.
                    string txtErrLine = Result.FullError.Substring("\"]:", ":", false);
                    int intEnd = txtErrLine.ToInteger();
                    if (txtErrLine != "")
                    {
                        Result.HaveLineNo = LineInfo[intEnd];
                        if (Result.HaveLineNo > 0)
                        {
                            Result.ErrorLineString = Result.SourceLines[Result.HaveLineNo - 1];
                            ErrorLine = 1;
                        }
                    }

                    // For errors without a chunk line number, the text between the
                    // LuaSourceException prefix and the "위치:" marker is kept, and the flag reports
                    // no line.
                    if (ErrorLine == 0)
                    {
                        int p1 = Result.FullError.indexOfEx("SharpLua.LuaSourceException: ");
                        int p2 = Result.FullError.indexOfEx("위치:");
                        if (p1 >= 0 && p2 >= 0)
                        {
                            Result.CoreError = Result.FullError.Substring("SharpLua.LuaSourceException: ", "위치:");
                            ErrorLine = 2;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while parsing the message does not replace the Lua error: its
                    // details are appended to FullError, and ErrorLine keeps whatever value it
                    // reached.
                    Result.FullError += "\r\n" + ex.ToString();
                }
            }

            if (Has_Exception)
            {
                Result.Success = false;
                // ErrorLine 1 means a source line was found, 2 means a message only, and 0 means
                // the raw exception text is all there is.
                if (ErrorLine == 1)
                {
                    Result.Flag = ResultFlag.Error_HaveLineNo;
                }
                else if (ErrorLine == 2)
                {
                    Result.Flag = ResultFlag.Error_NotLineNo;
                }
                else
                {
                    Result.Flag = ResultFlag.Error_FullError;
                }
            }
            else
            {
                Result.Success = true;
                Result.Flag = ResultFlag.Success;
                for (int iLoop = 0; iLoop < VarNames.Count; iLoop++)
                {
                    string varName = VarNames[iLoop];
                    try
                    {
                        // Each collected name is read from the interpreter after the run, and a
                        // name whose read or ToString throws is skipped silently.
                        Result.ResultTable.Add(varName, lua[varName].ToString());
                    }
                    catch { }
                }
            }
            return Result;
        }
        /// <summary>
        /// Removes blank and whitespace-only lines from the rewritten script. LineInfo[n] records
        /// that output line n was line LineInfo[n] (1-based) of the callback's text. Example: for
        /// "a=1", "", "b=2", keys 1 and 2 map to 1 and 3.
        /// </summary>
        public ProcessResult ProcessCommand(LuaInterface lua, string source, SortedList<int, int> LineInfo, List<string> VarNames, Func<LuaInterface, string, ProcessResult> ProcessScriptText)
        {
            ProcessResult ret = ProcessScriptText(lua, source);

            StringWriter sb = new StringWriter();
            string[] sline = ret.ResultString.ReplaceEx("\r\n", "\n").Split("\n");
            int SourceLine = 1;
            for (int iLoop = 0; iLoop < sline.Length; iLoop++)
            {
                string line = sline[iLoop];
                if (line.ToTrim().ReplaceEx(" ", "") == "")
                {
                    // nothing
                }
                else
                {
                    // The text left of the first "=" counts as a name only when it has no space,
                    // comma, colon, semicolon or bracket. So "local x = 1", "a, b = f()" and "t[1]
                    // = 2" are not collected. Each name is kept once, in first-seen order.
                    if (line.indexOfEx("=") >= 0)
                    {
                        string VarName = line.Substring(0, line.indexOfEx("=")).ToTrim();

                        if (VarName != "")
                        {
                            if (VarName.indexOfEx(" ") >= 0 || VarName.indexOfEx(",") >= 0 || VarName.indexOfEx(":") >= 0 || VarName.indexOfEx(";") >= 0 || VarName.indexOfEx("[") >= 0 || VarName.indexOfEx("]") >= 0)
                            {
                            }
                            else
                            {
                                if (VarNames.Contains(VarName) == false) VarNames.Add(VarName);
                            }
                        }

                    }

                    LineInfo[SourceLine++] = iLoop + 1;
                    sb.WriteLine(line);
                }
            }

            ret.ResultString = sb.ToTrim();

            return ret;
        }
    }
}
