/*
 * Runs short user scripts in C#, JavaScript or Lua, evaluates rule trees and NCalc arithmetic, and
 * compiles one-off C# snippets. ScriptExecute and MathCalculator both go through ScriptRunCore. It
 * gets the bracketed keys from ScriptGetKeys, turns each key into a generated variable loaded
 * through DatasFunc, runs the wrapped script, and passes each variable's input and final value to
 * UpdateFunc. C# scripts are compiled by CreateFunction and cached in the static
 * ALLScriptFunction, while JavaScript and Lua each reuse one static engine made on first use.
 * CheckRuleEngine recurses through groups, combining item checks with AND or OR and assigning grid
 * cells, and RunCalcul's static NCalc handlers read the current expression from a static field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SharpLua;
using Microsoft.JScript;
using Microsoft.JScript.Vsa;


namespace sydetro.Type
{
    
    /// <summary>
    /// Every method declared directly on the class is static, so the script cache, the two engines
    /// and the current calculator expression are process-wide and shared by all callers.
    /// </summary>
    public class ScriptEngine
    {
        #region [Scripts]

        /// <summary>
        /// Lua state, created by LuaRuntime.GetLua on the first Lua run and reused by every later
        /// Lua run.
        /// </summary>
        static LuaInterface lua = null;
        /// <summary>
        /// JScript engine, created on the first JavaScript run and reused; every generated
        /// JavaScript function is evaluated in it.
        /// </summary>
        static VsaEngine jsengine = null;

        //script
        public static SortedList<string, SharpMethod> ALLScriptFunction = new SortedList<string, SharpMethod>();
        //script
        public static ScriptRunResult ScriptExecute(bool isCompile, ScriptLanguage lang, string ScriptText, string ScriptUniqueKey = "", object[] LinkInfo = null, Func<ScriptLanguage, string, string, string, object[], System.Type> DatasType = null, Func<ScriptLanguage, string, string, string, object[], object> DatasFunc = null, Func<ScriptLanguage, string, ScriptBDVarData, object, object, object[], bool> UpdateFunc = null)
        {
            // Passes a null math result so ScriptRunCore takes the script path. Values produced
            // before the return marker, or the single JavaScript or Lua result, are appended to
            // ScriptResult.
            ScriptRunResult r = new ScriptRunResult();
            ScriptRunCore(null, r, isCompile, lang, ScriptText, ScriptUniqueKey, LinkInfo, DatasType, DatasFunc, UpdateFunc);
            return r;
        }
        //Math
        public static MathCalculatorResult MathCalculator(bool isCompile, ScriptLanguage lang, string ScriptText, string ScriptUniqueKey = "", object[] LinkInfo = null, Func<ScriptLanguage, string, string, string, object[], System.Type> DatasType = null, Func<ScriptLanguage, string, string, string, object[], object> DatasFunc = null, Func<ScriptLanguage, string, ScriptBDVarData, object, object, object[], bool> UpdateFunc = null)
        {
            MathCalculatorResult r = new MathCalculatorResult();
            ScriptRunCore(r, null, isCompile, lang, ScriptText, ScriptUniqueKey, LinkInfo, DatasType, DatasFunc, UpdateFunc);
            return r;
        }

        /// <summary>
        /// Drives one run for either wrapper. The public wrappers pass exactly one of math and
        /// script, and math is checked first. Variables are collected before branching on the
        /// language. Each branch then fills m_result with success, message, generated full source
        /// and per-variable input and output values. A language other than CSharp, Javascript or
        /// Lua gets only the common fields set at the top.
        /// </summary>
        private static void ScriptRunCore(MathCalculatorResult math, ScriptRunResult script, bool isCompile, ScriptLanguage lang, string ScriptText, string ScriptUniqueKey = "", object[] LinkInfo = null, Func<ScriptLanguage, string, string, string, object[], System.Type> DatasType = null, Func<ScriptLanguage, string, string, string, object[], object> DatasFunc = null, Func<ScriptLanguage, string, ScriptBDVarData, object, object, object[], bool> UpdateFunc = null)
        {
            ScriptResult m_result = null;
            bool isMath = false;
            string ScriptKey = "";

            // The cache key is the text prefixed with 0 for math and 1 for script, because the two
            // modes generate different C# bodies: "[a]+1" is cached as "0[a]+1" and as "1[a]+1",
            // two separate compiled methods.
            if (math != null)
            {
                ScriptKey = "0" + ScriptText;
                isMath = true;
                m_result = math;
            }
            else if (script != null)
            {
                ScriptKey = "1" + ScriptText;
                m_result = script;
            }

            
            // Key holds the unprefixed text. isNew starts false and becomes true only when a
            // method is compiled during this call.
            m_result.Key = ScriptText;
            m_result.Language = lang;
            m_result.isNew = false;

            //array create
            m_result.ScriptText = ScriptText;
            // Every branch below walks ScriptBDdata by index. It is a SortedList keyed by UKey, so
            // generated declarations, input values and result positions all follow key order, and
            // they line up only because all of them are built from this same list.
            m_result.ScriptBDdata = ScriptGetKeys(math, script, isCompile, lang, ScriptText, ScriptUniqueKey, LinkInfo, DatasType, DatasFunc, UpdateFunc);


            if (lang == ScriptLanguage.CSharp)
            {
                // ///////////////////////////////////////
                // C# 
                // ///////////////////////////////////////
                SharpMethod method = null;
                // A compile request skips ALLScriptFunction entirely: the method is built under
                // the unprefixed key, not looked up and not stored, so each such call compiles a
                // fresh in-memory assembly.
                if (isCompile)
                {
                    method = CreateFunction(m_result.Key, ScriptText, isMath, m_result.ScriptBDdata);
                    m_result.isNew = true;
                }
                else
                {
                    // Reuses a compiled method for the same mode and text. A cached method whose
                    // stored text differs from the current text is removed and rebuilt under the
                    // same key.
                    if (ALLScriptFunction.ContainsKey(ScriptKey))
                    {
                        method = ALLScriptFunction[ScriptKey];
                        if (method.ScriptText != ScriptText)
                        {
                            ALLScriptFunction.Remove(ScriptKey);
                            method = CreateFunction(ScriptKey, ScriptText, isMath, m_result.ScriptBDdata);
                            m_result.isNew = true;
                        }
                    }
                    else
                    {
                        method = CreateFunction(ScriptKey, ScriptText, isMath, m_result.ScriptBDdata);
                        m_result.isNew = true;
                    }

                    // Only a freshly built method is stored. SortedList.Add throws on an existing
                    // key, which is why a replaced entry is removed first.
                    if (m_result.isNew) ALLScriptFunction.Add(ScriptKey, method);
                }






                // The run's outcome starts as the compile outcome, with ErrorLines and Message
                // taken from CreateFunction.
                m_result.ErrorLines = method.ErrorLines;
                m_result.isSuccess = method.isSuccess;
                m_result.Message = method.Message;
                if (m_result.isSuccess)
                {
                    //값 입력
                    SortedList<string, object> inputvalue = new SortedList<string, object>(); //입력값
                    // inputvalue is another SortedList keyed by UKey, so its index i names the
                    // same variable as ScriptBDdata index i. The result loop below depends on that
                    // pairing.
                    for (int i = 0; i < m_result.ScriptBDdata.Count; i++)
                    {
                        ScriptBDVarData bdvarinfo = m_result.ScriptBDdata.Values[i];

                        object bdvalue = null;

                        // DatasFunc supplies the variable's current value from the language,
                        // unique key, script text, variable key and LinkInfo.
                        if (DatasFunc != null) bdvalue = DatasFunc(lang, ScriptUniqueKey, ScriptText, bdvarinfo.UKey, LinkInfo);
                        // When DatasFunc is missing or returns null, the variable gets the default
                        // instance of its DataType, e.g. 0 for double. This lets the cast in the
                        // generated declaration succeed. A string has no default instance and stays null.
                        if (bdvalue == null && bdvarinfo.DataType != typeof(string)) bdvalue = Activator.CreateInstance(bdvarinfo.DataType);

                        // Keys cannot repeat here because ScriptGetKeys skips duplicate keys.
                        inputvalue.Add(bdvarinfo.UKey, bdvalue);
                    }

                    //function 실행
                    try
                    {
                        // FunctionScript is a typed delegate over the compiled static method. A
                        // boxed value of the wrong type makes the generated cast throw at run
                        // time. That exception, like any other from the user's code, becomes a
                        // failed result that keeps the generated source and the method for
                        // inspection.
                        m_result.ResultList = method.FunctionScript(inputvalue);
                    }
                    catch (Exception ex)
                    {
                        m_result.isSuccess = false;
                        m_result.Message = ex.ToTrim("");
                        m_result.FunctionFullText = method.FunctionFullText;
                        m_result.scriptmethod = method;
                        return;
                    }
                    m_result.FunctionFullText = method.FunctionFullText;
                    // In math mode the generated body adds curret first, so index 0 holds the
                    // expression value: "[a]*2" with a = 3 returns [6, "#ReturnCheck#", 3] and
                    // MathResult becomes 6.
                    if (isMath)
                    {
                        //계산이면~
                        math.MathResult = m_result.ResultList[0].ToDouble();
                    }

                    //Scriptresult
                    bool isbdvar = false;
                    // ResultList is split at the marker string. Earlier items are script results,
                    // and later items are the variables' final values in ScriptBDdata order. With
                    // variables a and b, [10, "#ReturnCheck#", 1, 2] gives ScriptResult 10, an
                    // output of 1 for a and an output of 2 for b.
                    int bdvarinfo_i = 0;
                    for (int i = 0; i < m_result.ResultList.Count; i++)
                    {
                        object curr = m_result.ResultList[i];

                        if (isbdvar)
                        {
                            // bdvarinfo_i advances only after the marker, pairing the k-th value
                            // after it with the k-th variable and its input value.
                            object value_in = inputvalue.Values[bdvarinfo_i];
                            string uinfo = inputvalue.Keys[bdvarinfo_i];
                            ScriptBDVarData bdvar = m_result.ScriptBDdata.Values[bdvarinfo_i];
                            bdvar.inputValue = value_in;
                            bdvar.ouputValue = curr;
                            // isUpdated is true only when an UpdateFunc exists and returns true
                            // for the variable's input and output pair.
                            bdvar.isUpdated = UpdateFunc != null && UpdateFunc(lang, uinfo, bdvar, value_in, curr, LinkInfo);

                            bdvarinfo_i++; //다음으로 넘어감.
                        }
                        else
                        {
                            // The marker is matched through ToTrimLower against the lower-case
                            // form of the "#ReturnCheck#" item that CreateFunction appends.
                            if (curr != null && curr.ToTrimLower() == "#returncheck#")
                            {
                                //값 변수 영역
                                isbdvar = true;
                            }
                            else
                            {
                                // Items before the marker reach ScriptResult only for script runs;
                                // math runs read index 0 instead.
                                if (script != null) script.ScriptResult.Add(curr);
                            }

                        }
                    }

                }
                else
                {
                    // After a failed compile there is no runnable method, so no inputs are loaded
                    // and the full text is blanked; the errors are already in ErrorLines and
                    // Message.
                    m_result.FunctionFullText = "";
                }

                // The method is kept on the result whether or not it compiled, so callers can read
                // its generated source and error details.
                m_result.scriptmethod = method;
            }
            else if (lang == ScriptLanguage.Javascript)
            {
                // ///////////////////////////////////////
                // Javascript 
                // ///////////////////////////////////////
                if (jsengine == null) jsengine = VsaEngine.CreateEngine();
                // topline counts one per generated variable declaration and is handed to
                // ScriptCompileError together with any JScriptException.
                int topline = 0;
                // The function name combines a timestamp from ExtensionDateTime.ToStringFileName
                // with the C# cache count plus one; the JavaScript path never adds to that cache.
                string jsname = "SharpScript_" + ExtensionDateTime.ToStringFileName(DateTime.Now, true, true) + "_" + (ALLScriptFunction.Count + 1).ToString();

                //정의 변경~
                ScriptText = ScriptText.ReplaceEx("double ", "var ");


                // By this point, "double " declarations have become "var ". The generated function
                // declares each variable with its literal value and runs the user's code, storing
                // the last value in ret['oneresult']. It then copies each variable into ret under
                // its UKey and returns ret, and the trailing call makes ret the evaluation result.
                StringWriter sc = new StringWriter();
                sc.WriteLine(" function " + jsname + "() { ");
                sc.WriteLine(" var ret = new Object();");

                for (int i = 0; i < m_result.ScriptBDdata.Count; i++)
                {
                    ScriptBDVarData bdvarinfo = m_result.ScriptBDdata.Values[i];
                    string bddatatype = bdvarinfo.DataType.ToString();
                    string varname = bdvarinfo.VarName;

                    // All three bracket forms, [k], ['k'] and ["k"], become the variable name.
                    // DatasFunc below receives ScriptText as rewritten up to this variable, not
                    // the caller's original text.
                    ScriptText = ScriptText.Replace("[" + bdvarinfo.UKey + "]", varname).Replace("['" + bdvarinfo.UKey + "']", varname).Replace("[\"" + bdvarinfo.UKey + "\"]", varname);

                    //데이터 로딩~
                    bdvarinfo.inputValue = null;
                    if (DatasFunc != null)
                    {
                        bdvarinfo.inputValue = DatasFunc(lang, ScriptUniqueKey, ScriptText, bdvarinfo.UKey, LinkInfo);

                        if (bdvarinfo.DataType == typeof(float))
                        {
                            bdvarinfo.inputValue = ((float)bdvarinfo.inputValue.ToFloat()).ToString("N15").ToFloat();
                        }
                        else if (bdvarinfo.DataType == typeof(double))
                        {
                            bdvarinfo.inputValue = ((double)bdvarinfo.inputValue.ToDouble()).ToString("N20").ToDouble();
                        }
                    }
                    // When inputValue is still null, strings become "" so the literal is still a
                    // quoted string, and other types get their default instance, e.g. 0 for
                    // double.
                    if (bdvarinfo.inputValue == null) bdvarinfo.inputValue = bdvarinfo.DataType == typeof(string) ? (object)"" : Activator.CreateInstance(bdvarinfo.DataType);
                    topline++;
                    string valueconvert = "";

                    // Strings become single-quoted literals with backslashes doubled and single
                    // quotes escaped, so O'Brien is written as 'O\'Brien'. Numbers and every other
                    // type are written with ToString, so the two remaining branches yield the same
                    // text.
                    if (bdvarinfo.DataType.isStringField())
                    {
                        valueconvert = "'" + bdvarinfo.inputValue.ToString().Replace("\\", "\\\\").Replace("'", "\\'") + "'";
                    }
                    else if (bdvarinfo.DataType.isNumberField())
                    {
                        valueconvert = bdvarinfo.inputValue.ToString();
                    }
                    else
                    {
                        valueconvert = bdvarinfo.inputValue.ToString();
                    }

                    sc.WriteLine("                          var " + varname + " = " + valueconvert + ";");
                }

                // Any "return " in the text is rewritten into an assignment to ret['oneresult'],
                // and a trailing semicolon is trimmed and added back once: "return [a]+1;" becomes
                // "ret['oneresult'] = system1+1;".
                if (ScriptText.indexOfEx("return ") >= 0)
                {
                    sc.WriteLine(ScriptText.ReplaceEx("return ", "ret['oneresult'] = ").RemoveRight(";") + ";");
                }
                else
                {
                    //return 문이아니더라도 \r\n 으로 끝났을 경우 마지막 row의 값을 리턴할 수 있도록 한다.
                    if (ScriptText.ReplaceEx("\r\n", "\n").indexOfEx("\n") >= 0)
                    {
                        // A multi-line script without return has a trailing line break removed,
                        // and each line is trimmed and given a trailing semicolon through
                        // AddRight. The last line becomes the result: "x = 2" and "x*3" on two
                        // lines give "x = 2;" then "ret['oneresult'] = x*3;".
                        string[] srows = ScriptText.ReplaceEx("\r\n", "\n").RemoveRight("\n").Split("\n");
                        for (int srows_i = 0; srows_i < srows.Length; srows_i++)
                        {
                            if (srows_i == srows.Length - 1)
                            {
                                sc.WriteLine("                            ret['oneresult'] = " + srows[srows_i].ToTrim().AddRight(";"));
                            }
                            else
                            {
                                sc.WriteLine("                            " + srows[srows_i].ToTrim().AddRight(";"));
                            }
                        }
                    }
                    else
                    {
                        // A single line without return is treated as one expression whose value is
                        // the result.
                        sc.WriteLine("                            ret['oneresult'] = " + ScriptText.RemoveRight(";") + ";");
                    }
                }

                // Copying each variable into ret under its UKey lets the caller read final values
                // by key after the script has changed them.
                for (int i = 0; i < m_result.ScriptBDdata.Count; i++)
                {
                    ScriptBDVarData bdvarinfo = m_result.ScriptBDdata.Values[i];
                    sc.WriteLine("                               ret['" + bdvarinfo.UKey + "'] = " + bdvarinfo.VarName + ";");
                }


                sc.WriteLine("  return ret;");
                sc.WriteLine(" } ");
                sc.WriteLine(" " + jsname + "();");
                m_result.FunctionFullText = sc.ToString();

                try
                {
                    // JScriptEvaluate runs the generated text in the shared engine and returns
                    // what the trailing call returned, that is, ret.
                    object result = Microsoft.JScript.Eval.JScriptEvaluate(m_result.FunctionFullText, jsengine);
                    Microsoft.JScript.JSObject retjs = result as Microsoft.JScript.JSObject;
                    Microsoft.JScript.ArrayObject retjsarray = result as ArrayObject;
                    if (math != null)
                    {
                        math.MathResult = retjs["oneresult"].ToDouble();
                    }
                    if (script != null) script.ScriptResult.Add(retjs["oneresult"]);

                    // JavaScript outputs are read from ret by UKey, not by position as in the C#
                    // path.
                    for (int bdvarinfo_i = 0; bdvarinfo_i < m_result.ScriptBDdata.Count; bdvarinfo_i++)
                    {
                        ScriptBDVarData bdvar = m_result.ScriptBDdata.Values[bdvarinfo_i];
                        object value_in = bdvar.inputValue;
                        string uinfo = bdvar.UKey;
                        bdvar.ouputValue = retjs[uinfo];
                        bdvar.isUpdated = UpdateFunc != null && UpdateFunc(lang, uinfo, bdvar, value_in, bdvar.ouputValue, LinkInfo);
                    }

                    m_result.isSuccess = true;
                }
                catch (JScriptException jsex)
                {
                    // A JScriptException becomes one ScriptCompileError, and Message is built in
                    // the same "Line number ... Column: ..., Error Number: ..." form as C# compile
                    // errors, while DeveloperMessage keeps the full exception text.
                    ScriptCompileError errjs = new ScriptCompileError(jsex, topline);
                    m_result.ErrorLines.Add(errjs);
                    m_result.DeveloperMessage = jsex.ToTrim("");
                    m_result.Message = "Line number " + errjs.Line.FormatNumber() + " Column:" + errjs.Column.ToString() + ", Error Number: " + errjs.ErrorNumber + ", '" + errjs.ErrorText;
                }
                catch (Exception ex)
                {
                    // Other exceptions only set Message; no ErrorLines entry is added.
                    m_result.Message = ex.ToTrim("");
                }

                
            }
            else if (lang == ScriptLanguage.Lua)
            {

                // ///////////////////////////////////////
                // lua 
                // ///////////////////////////////////////
                if (lua == null) lua = LuaRuntime.GetLua();

                //정의 변경~
                ScriptText = ScriptText.ReplaceEx("double ", "local ");

                // sb collects the Lua chunk, and sbreturn collects ",name" for each variable. The
                // final return then yields the result first and then every variable in
                // ScriptBDdata order.
                StringWriter sb = new StringWriter();
                StringWriter sbreturn = new StringWriter(); //아웃풋
                int topline = 0;

                for (int i = 0; i < m_result.ScriptBDdata.Count; i++)
                {
                    ScriptBDVarData bdvarinfo = m_result.ScriptBDdata.Values[i];
                    string bddatatype = bdvarinfo.DataType.ToString();
                    string varname = bdvarinfo.VarName;

                    // Bracket keys are replaced with variable names exactly as in the JavaScript
                    // path, and DatasFunc again sees the partly rewritten text.
                    ScriptText = ScriptText.Replace("[" + bdvarinfo.UKey + "]", varname).Replace("['" + bdvarinfo.UKey + "']", varname).Replace("[\"" + bdvarinfo.UKey + "\"]", varname);

                    //데이터 로딩~
                    bdvarinfo.inputValue = null;
                    if (DatasFunc != null)
                    {
                        bdvarinfo.inputValue = DatasFunc(lang, ScriptUniqueKey, ScriptText, bdvarinfo.UKey, LinkInfo);
                        if(bdvarinfo.DataType == typeof(float))
                        {
                            bdvarinfo.inputValue = ((float)bdvarinfo.inputValue.ToFloat()).ToString("N15").ToFloat();
                        }else if(bdvarinfo.DataType == typeof(double))
                        {
                            bdvarinfo.inputValue = ((double)bdvarinfo.inputValue.ToDouble()).ToString("N20").ToDouble();
                        }
                    }
                    // Null inputs default as in the JavaScript path: "" for strings, the type's
                    // default instance otherwise.
                    if (bdvarinfo.inputValue == null) bdvarinfo.inputValue = bdvarinfo.DataType == typeof(string) ? (object)"" : Activator.CreateInstance(bdvarinfo.DataType);

                    string valueconvert = "";

                    if (bdvarinfo.DataType.isStringField())
                    {
                        valueconvert = "'" + bdvarinfo.inputValue.ToString().Replace("\\", "\\\\").Replace("'", "\\'") + "'";
                    }
                    else if (bdvarinfo.DataType.isNumberField())
                    {
                        valueconvert = bdvarinfo.inputValue.ToString();
                    }
                    else
                    {
                        valueconvert = bdvarinfo.inputValue.ToString();
                    }

                    
                    
                          
                    // Each variable is a chunk-local declaration on its own line, so topline
                    // equals the number of lines before the user's code.
                    sb.WriteLine("                          local " + varname + " = " + valueconvert + ";");
                    sbreturn.Write("," + varname);
                    topline++;
                }

                // Every "return " becomes "local curret = ", and the value is returned by the
                // final statement of the chunk instead.
                if (ScriptText.indexOfEx("return ") >= 0)
                {
                    sb.WriteLine("                            " + ScriptText.ReplaceEx("return ", "local curret = ").RemoveRight(";") + ";");
                }
                else
                {
                    //return 문이아니더라도 \r\n 으로 끝났을 경우 마지막 row의 값을 리턴할 수 있도록 한다.
                    if (ScriptText.ReplaceEx("\r\n", "\n").indexOfEx("\n") >= 0)
                    {
                        // Without return, the lines are written one by one and the last becomes
                        // the assignment to curret, as in the JavaScript path.
                        string[] srows = ScriptText.ReplaceEx("\r\n", "\n").RemoveRight("\n").Split("\n");
                        for (int srows_i = 0; srows_i < srows.Length; srows_i++)
                        {
                            if (srows_i == srows.Length - 1)
                            {
                                sb.WriteLine("                            local curret = " + srows[srows_i].ToTrim().AddRight(";"));
                            }
                            else
                            {
                                sb.WriteLine("                            " + srows[srows_i].ToTrim().AddRight(";"));
                            }
                        }
                    }
                    else
                    {
                        sb.WriteLine("                            local curret = " + ScriptText.RemoveRight(";") + ";");
                    }
                }
                // With variables a and b (system1, system2) the chunk ends with "return
                // curret,system1,system2;"; with no variables it ends with "return curret;".
                sb.WriteLine("return curret" + sbreturn?.ToString() + ";");
                m_result.FunctionFullText = sb.ToString();

                try
                {
                    // DoString returns every value of the final return: index 0 is curret, and
                    // index i + 1 is the variable at ScriptBDdata index i.
                    object[] retds = lua.DoString(m_result.FunctionFullText);
                    if (math != null)
                    {
                        math.MathResult = retds[0].ToDouble();
                    }
                    if(script != null)  script.ScriptResult.Add(retds[0]);

                    for (int bdvarinfo_i = 0; bdvarinfo_i < m_result.ScriptBDdata.Count; bdvarinfo_i++)
                    {
                        ScriptBDVarData bdvar = m_result.ScriptBDdata.Values[bdvarinfo_i];
                        object value_in = bdvar.inputValue;
                        string uinfo = bdvar.UKey;
                        bdvar.ouputValue = retds[bdvarinfo_i + 1];
                        bdvar.isUpdated = UpdateFunc != null && UpdateFunc(lang, uinfo, bdvar, value_in, bdvar.ouputValue, LinkInfo);
                    }

                    m_result.isSuccess = true;
                }
                catch (Exception ex)
                {
                    // The Lua message is reduced to its readable part. For the sample message
                    // noted below, the text after "]:" is "60: attempt to index local 'room_info'
                    // (a nil value)". Its colon sits at index 2, within the first seven
                    // characters, so the line number is dropped, leaving "attempt to index local
                    // 'room_info' (a nil value)".
                    string server_error = ex.ToTrim("");
                    //LuaException:]:60: attempt to index local 'room_info' (a nil value)
                    string error_str = server_error.ReplaceEx("SharpLua.LuaException:", "").ToTrim();
                    // A stack traceback, if present, is cut off together with the line break
                    // before it.
                    int ed_pos = error_str.indexOfEx("stack traceback:");
                    if (ed_pos >= 0) error_str = error_str.Substring(0, ed_pos).RemoveRight("\r\n").RemoveRight("\n");

                    ed_pos = error_str.indexOfEx("]:");
                    if (ed_pos >= 0) error_str = error_str.Substring(ed_pos + 2);

                    ed_pos = error_str.indexOfEx(":");
                    // The position limit keeps a colon further inside the message from being taken
                    // as the end of a line number.
                    if (ed_pos >= 0 && ed_pos <= 6) error_str = error_str.Substring(ed_pos + 1).RemoveLeft(" ");

                    string linenumber = server_error.Substring("\"]:", ":");
                    int errline = linenumber.ToInteger();
                    m_result.ErrorLines.Add(new ScriptCompileError() { Line = errline - topline, ErrorText = error_str });
                    m_result.Message = error_str;
                    m_result.DeveloperMessage = server_error;
                }
                

            }

            return;
        }

        /// <summary>
        /// Script에서 [ ] 로 감싼 키를 찾아 변수 정보 목록을 만드는 함수
        /// </summary>
        /// <param name="ScriptText"></param>
        /// <returns></returns>
        public static SortedList<string, ScriptBDVarData> ScriptGetKeys(MathCalculatorResult math, ScriptRunResult script, bool isCompile, ScriptLanguage lang, string ScriptText, string ScriptUniqueKey = "", object[] LinkInfo = null, Func<ScriptLanguage, string, string, string, object[], System.Type> DatasType = null, Func<ScriptLanguage, string, string, string, object[], object> DatasFunc = null, Func<ScriptLanguage, string, ScriptBDVarData, object, object, object[], bool> UpdateFunc = null)
        {
            // Each bracketed key becomes one variable, numbered in order of first appearance:
            // "[b]+['a']*[b]" yields b with No 1 and VarName system1, then a with No 2 and
            // system2, and the repeated b is skipped. The list is sorted by key, so its Values
            // order is a then b, not the numbering order.
            SortedList<string, ScriptBDVarData> outs = new SortedList<string, ScriptBDVarData>();
            // Text without any "[" yields an empty list, so no variables are declared, loaded or
            // reported.
            if (ScriptText.indexOfEx("[") >= 0)
            {
                string[] sarr = ScriptText.SubstringList("[", "]", false, true);
                for (int i = 0; i < sarr.Length; i++)
                {
                    // Stripping the bracket and quotes makes [k], ['k'] and ["k"] all map to the
                    // same key k.
                    string sval = sarr[i].RemoveRight("]").RemoveLeft("'").RemoveLeft("\"").RemoveRight("'").RemoveRight("\"");
                    if (outs.ContainsKey(sval)) continue;

                    string svallower = sval.ToTrimLower();

                    ScriptBDVarData bdvarinfo = new ScriptBDVarData() { UKey = sval, No = outs.Count + 1 };
                    // Without DatasType every variable is typed double.
                    bdvarinfo.DataType = DatasType != null ? DatasType(lang, ScriptUniqueKey, ScriptText, sval, LinkInfo) : typeof(double);

                    // The key "value", compared after ToTrimLower, is flagged isSystem and keeps
                    // its own text as the variable name instead of a generated systemN name.
                    if (svallower == "value")
                    {
                        bdvarinfo.isSystem = true;
                    }


                    bdvarinfo.VarName = "system" + bdvarinfo.No.ToString();
                    if (bdvarinfo.isSystem) bdvarinfo.VarName = bdvarinfo.UKey;

                    outs.Add(sval, bdvarinfo);
                }
            }
            return outs;
        }

        /// <summary>
        /// C# 스크립트를 함수로 컴파일한다.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="ScriptText"></param>
        /// <param name="isMath"></param>
        /// <param name="ScriptBDData"></param>
        /// <returns></returns>
        public static SharpMethod CreateFunction(string Key, string ScriptText, bool isMath, SortedList<string, ScriptBDVarData> ScriptBDData)
        {
            // Builds C# source for one static method in FenbeMexSpace.FenbeMexClass that takes the
            // input SortedList and returns a List<object>. It compiles that source in memory and
            // binds FunctionScript to the method. Compile errors leave isSuccess false and
            // FunctionScript unset.
            SharpMethod r = new SharpMethod();

            //코드 영역 시작점
            r.TopLine = 11;
            r.Key = Key;
            // Each call compiles its own assembly, and the name is built from a timestamp and the
            // cache count plus one; the same name is used below to find the method.
            r.FunctionName = "SharpScript_" + ExtensionDateTime.ToStringFileName(DateTime.Now, true, true) + "_" + (ALLScriptFunction.Count + 1).ToString();
            r.ScriptText = ScriptText;

            string ScriptText_Temp = ScriptText;

            StringWriter sb = new StringWriter();
            sb.WriteLine("                using System;");
            sb.WriteLine("                using System.Collections.Generic;");
            sb.WriteLine("                using Microsoft.CSharp;");
            sb.WriteLine("                using System.Linq;");
            sb.WriteLine("                ");
            sb.WriteLine("                namespace FenbeMexSpace");
            sb.WriteLine("                {                ");
            sb.WriteLine("                    public class FenbeMexClass");
            sb.WriteLine("                    {                ");
            sb.WriteLine("                        public static List<object> " + r.FunctionName + "(SortedList<string, object> datas)");
            sb.WriteLine("                        {");
            sb.WriteLine("                          //리턴값");
            sb.WriteLine("                          List<object> ret = new List<object>();");
            
            sb.WriteLine("                          //변수 선언 영역");
            r.TopLine += 3;

            //변수 선언 영역
            for (int i = 0; i < ScriptBDData.Count; i++)
            {
                ScriptBDVarData bdvarinfo = ScriptBDData.Values[i];
                string bddatatype = bdvarinfo.DataType.ToString();
                string varname = bdvarinfo.VarName;
                // Each declaration unboxes from datas using the type's full name, e.g.
                // System.Double system1 = (System.Double)datas["price"]; the boxed value must be
                // exactly that type.
                string bdvaluefix = "(" + bddatatype + ")" + "datas[\"" + bdvarinfo.UKey + "\"]";

                // Bracket keys in the user's text become the declared variable names before the
                // text is emitted.
                ScriptText = ScriptText.Replace("[" + bdvarinfo.UKey + "]", varname).Replace("['" + bdvarinfo.UKey + "']", varname).Replace("[\"" + bdvarinfo.UKey + "\"]", varname);
                sb.WriteLine("                          " + bddatatype + " " + varname + " = " + bdvaluefix + ";");

                r.TopLine += 1;
            }


            // Math mode makes the script's value the first list item. It applies the same return,
            // multi-line and single-expression rules as the JavaScript and Lua paths, holding the
            // value in object curret.
            if (isMath)
            {

                if (ScriptText.indexOfEx("return ") >= 0)
                {
                    sb.WriteLine("                            " + ScriptText.ReplaceEx("return ", "object curret = ").RemoveRight(";") + ";");
                }
                else
                {
                    //return 문이아니더라도 \r\n 으로 끝났을 경우 마지막 row의 값을 리턴할 수 있도록 한다.
                    if (ScriptText.ReplaceEx("\r\n", "\n").indexOfEx("\n") >= 0)
                    {
                        string[] srows = ScriptText.ReplaceEx("\r\n", "\n").RemoveRight("\n").Split("\n");
                        for (int srows_i = 0; srows_i < srows.Length; srows_i++)
                        {
                            if (srows_i == srows.Length - 1)
                            {
                                sb.WriteLine("                            object curret = " + srows[srows_i].ToTrim().AddRight(";"));
                            }
                            else
                            {
                                sb.WriteLine("                            " + srows[srows_i].ToTrim().AddRight(";"));
                            }
                        }
                    }
                    else
                    {
                        sb.WriteLine("                            object curret = " + ScriptText.RemoveRight(";") + ";");
                    }

                }

                sb.WriteLine("                            ret.Add(curret);");
            }
            else
            {
                // Script mode emits the text unchanged when it has no "return ", adding nothing
                // before the marker. Otherwise each "return " becomes an object curret
                // declaration, and that value is appended after the whole text.
                if (ScriptText.indexOfEx("return ") < 0)
                {
                    sb.WriteLine("                              " + ScriptText);
                }
                else
                {
                    sb.WriteLine("                              " + ScriptText.ReplaceEx("return ", "object curret = "));
                    sb.WriteLine("                              ret.Add(curret);");
                }

            }

            // The marker separates script results from variable values. ScriptRunCore splits
            // ResultList at it and pairs what follows with ScriptBDdata by index, so this loop
            // must keep the same order.
            sb.WriteLine("                            ret.Add(\"#ReturnCheck#\");");
            for (int i = 0; i < ScriptBDData.Count; i++)
            {
                ScriptBDVarData bdvarinfo = ScriptBDData.Values[i];
                sb.WriteLine("                               ret.Add(" + bdvarinfo.VarName + ");");
            }


            sb.WriteLine("                            return ret;");

            sb.WriteLine("                        }");
  
            sb.WriteLine("                    }");
            sb.WriteLine("                }");

            // The generated code is compiled in memory with debug information against mscorlib,
            // System and System.Core, the last one needed for the System.Linq using.
            CompilerParameters cp = new CompilerParameters();
            cp.ReferencedAssemblies.Add("mscorlib.dll");
            cp.ReferencedAssemblies.Add("system.dll");
            cp.ReferencedAssemblies.Add("system.core.dll");

            cp.GenerateInMemory = true;
            cp.IncludeDebugInformation = true;
            cp.CompilerOptions = "/platform:anycpu";

            Dictionary<string, string> providerOptions = new Dictionary<string, string>
                                                                 {
                                                                     {"CompilerVersion", "v4.0"}
                                                                 };

            CSharpCodeProvider cr;
            cr = new CSharpCodeProvider();
            r.FunctionFullText = sb.ToString();
            CompilerResults retCompile = cr.CompileAssemblyFromSource(cp, r.FunctionFullText);
            if (retCompile.Errors.Count > 0)
            {
                StringWriter scerr = new StringWriter();
                int errcount = 0;
                // Every diagnostic, warnings included, goes into the message text with its line
                // shifted by TopLine. Only errors are counted and added to ErrorLines, so warnings
                // alone still count as success.
                foreach (System.CodeDom.Compiler.CompilerError error in retCompile.Errors)
                {
                    scerr.WriteLine("Line number " + (error.Line - r.TopLine).FormatNumber() + " Column:" + error.Column.ToString() + ", Error Number: " + error.ErrorNumber + ", '" + error.ErrorText);

                    if (!error.IsWarning)
                    {
                        errcount++;
                        //신규 에러 방식
                        r.ErrorLines.Add(new ScriptCompileError(error, r.FunctionFullText, r.TopLine));
                    }
                }

                if (errcount > 0)
                {
                    r.isSuccess = false;
                    r.Message = scerr.ToString();
                    // On errors the method returns with no compiled type bound, so callers must
                    // check isSuccess before using FunctionScript.
                    return r;
                }
                else
                {
                    r.isSuccess = true;
                }

            }
            else
            {
                r.isSuccess = true;
            }



            // The type is found by its fixed full name and the method by the generated name.
            // Binding a typed delegate lets each run call the method directly instead of through
            // MethodInfo.Invoke.
            System.Type t = retCompile.CompiledAssembly.GetType("FenbeMexSpace.FenbeMexClass");
            r.method = t.GetMethod(r.FunctionName);


            r.FunctionScript = (Func<SortedList<string, object>, List<object>>)System.Delegate.CreateDelegate(typeof(Func<SortedList<string, object>, List<object>>), r.method);
            return r;

        }

        #endregion


        #region [RuleEngine - simpol]

        /// <summary>
        /// RuleEngine 더욱 쉽게 하는 방법
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="Level"></param>
        /// <param name="ReadRuleEngineData"></param>
        /// <returns></returns>
        public static RuleEngineResult CheckRuleEngine(RuleEngineGroup parent, Func<RuleEngineItem, string, object, object> ReadRuleEngineData, int Level = 1, int rowStartY = 1)
        {
            // Evaluates one group and, recursively, all its children, laying them out on a grid
            // where Level is the column and rows run down from rowStartY. Child groups come first,
            // then the group's own items, one row each. A group at row 1 with one child group of
            // two items and one own item puts the child on rows 1 and 2 and the item on row 3, and
            // gets UseCell 3.
            RuleEngineResult result = new RuleEngineResult();
            result.Root = parent;
            result.ReadRuleEngineData = ReadRuleEngineData;

            // A row of 0 is treated as 1, so rows count from 1.
            if (rowStartY == 0) rowStartY = 1;


            // Children and items sit one column to the right of their group.
            int ilevel = Level + 1;
            List<bool> list_check = new List<bool>();
            // islike records whether any check passed and xgroupcount how many did, for the OR and
            // AND decisions below.
            bool islike = false;
            int xgroupcount = 0;


            int yint = rowStartY;
            int t_subrow = 0;

            for (int pi = 0; pi < parent.Groups.Count; pi++)
            {
                RuleEngineGroup gg = parent.Groups[pi];

                // Each child is placed at the next free row, and yint then moves past the rows
                // that child used.
                RuleEngineResult gresult = CheckRuleEngine(gg, ReadRuleEngineData, ilevel, yint);

                list_check.Add(gresult.Result);
                if (gresult.Result == true)
                {
                    islike = true;
                    xgroupcount++;
                }

                yint = yint + gg.UseCell;
                t_subrow = t_subrow + gg.UseCell;

                // The result's extents are the largest seen in any subtree.
                result.MaxColumn = Math.Max(result.MaxColumn, gresult.MaxColumn);
                result.MaxRow = Math.Max(result.MaxRow, gresult.MaxRow);
            }


            // A group with no items gets a placeholder item named empty, which changes the
            // caller's tree and guarantees at least one item row.
            if (!(parent.Items.Count > 0))
            {
                parent.Items.Add(new RuleEngineItem() { DisplayName = "empty" });
            }


            for (int pk = 0; pk < parent.Items.Count; pk++)
            {
                RuleEngineItem it = parent.Items[pk];
                bool itresult = false;
                // Item results go into list_check alongside the child group results, so both count
                // toward AND and OR.
                itresult = CheckRuleEngineItem(it, parent, ReadRuleEngineData);
                if (itresult == true)
                {
                    islike = true;
                    xgroupcount++;
                }

                // Each item takes one cell in the child column, on the row after the child groups
                // and earlier items.
                it.Cell = ilevel;
                it.UseCell = 1;
                it.RowY = t_subrow + pk + rowStartY;
                it.RowY = yint;
                yint++;

                list_check.Add(itresult);
            }

            // Without a reader only the layout is computed: RuleResult becomes null and Result
            // keeps its default.
            if (ReadRuleEngineData != null)
            {
                //전처리
                if (!(list_check.Count > 0))
                {
                    result.Result = true;
                }
                else if (parent.ConditionAndOr == ConditionOperation.Or)
                {
                    //OR
                    result.Result = islike;
                }
                else if (parent.ConditionAndOr == ConditionOperation.And)
                {
                    //AND
                    result.Result = list_check.Count == xgroupcount ? true : false;
                }
                // OR passes when any child group or item passed, and AND passes only when every
                // one did; for example, 3 checks with xgroupcount 2 fail AND. Any other
                // ConditionAndOr value leaves Result at its default.
                parent.RuleResult = result.Result;
            }
            else
            {
                parent.RuleResult = null;
            }
            

            parent.Cell = Level;
            result.MaxColumn = Math.Max(result.MaxColumn, Level);

            // UseCell is the number of rows the group spans, at least 1, and MaxRow is one past
            // its last row: a group at row 1 spanning 3 rows gives MaxRow 4.
            parent.UseCell = yint - rowStartY;
            if (parent.UseCell == 0) parent.UseCell = 1;
            parent.RowY = rowStartY;
            result.MaxRow = Math.Max(result.MaxRow, parent.UseCell + parent.RowY);
            return result;
        }

        /// <summary>
        /// 룰엔진 아이템 연산 함수
        /// </summary>
        /// <param name="item"></param>
        /// <param name="ReadRuleEngineData"></param>
        /// <returns></returns>
        private static bool CheckRuleEngineItem(RuleEngineItem item, RuleEngineGroup parent, Func<RuleEngineItem, string, object, object> ReadRuleEngineData)
        {
            // Reads the item's value through the callback with the item key and the group's
            // CalculData, records it, and compares it with Value, or with Value and ValueEnd for
            // ranges, according to Operator.
            bool r = false;

            if (ReadRuleEngineData == null)
            {
                item.RuleResult = null;
                return false;
            }

            object v = ReadRuleEngineData(item, item.ItemKey, parent.CalculData);
            // A null value yields false and returns before InputValue and RuleResult are set, so
            // both keep their earlier values.
            if (v == null) return r;
            item.InputValue = v;

            //타입에 따른 판별 처리
            System.Type t = v.GetType();
            // The runtime type picks the comparison: dates and booleans have their own paths, and
            // everything else is compared as text or as a number.
            bool isb = t == typeof(bool);
            bool isd = t == typeof(DateTime);
            bool iss = t == typeof(string);


            //모두 String 으로 처리
            if (isb)
            {
                // InputValueText is a display form: booleans through ToTrimLower, dates through
                // ToStringDBMIL for MsSql, and others through ToString.
                item.InputValueText = ExtensionBool.ToTrimLower((bool)item.InputValue);
            }
            else if (isd)
            {
                item.InputValueText = ExtensionDateTime.ToStringDBMIL((DateTime)item.InputValue, true, DataBaseType.MsSql);
            }
            else
            {
                item.InputValueText = item.InputValue.ToString();
            }
            


            switch (item.Operator)
            {
                // Equal and NotQueal share one comparison, and NotQueal inverts it. Values that
                // are neither dates nor booleans are compared by their ToTrimLower forms.
                case CalculateOperation.Equal:
                case CalculateOperation.NotQueal:
                    //같다
                    if (isd)
                    {
                        r = iasm.Compair.isSameDate(v.ToDateTime(), item.Value.ToDateTime());
                    }
                    else if (isb)
                    {
                        r = v.ToBool() == item.Value.ToBool();
                    }
                    else
                    {
                        r = v.ToTrimLower() == item.Value.ToTrimLower();
                    }

                    //NOT일경우.
                    if (item.Operator == CalculateOperation.NotQueal) r = !r;
                    break;
                case CalculateOperation.LessThen:
                case CalculateOperation.LessThenEqual:
                case CalculateOperation.GreaterThan:
                case CalculateOperation.GreaterThanEqual:
                    //크다 작다 같다

                    double value0 = 0;
                    double value1 = 0;
                    if (isd)
                    {
                        value0 = v.ToDateTime().ToUnixTimeMil();
                        value1 = item.Value.ToDateTime().ToUnixTimeMil();
                    }
                    else
                    {
                        value0 = v.ToDouble();
                        value1 = item.Value.ToDouble();
                    }

                    if (item.Operator == CalculateOperation.LessThen)
                    {
                        //작은
                        r = value0 < value1;
                    }
                    else if (item.Operator == CalculateOperation.LessThenEqual)
                    {
                        //작거나 같다
                        r = value0 <= value1;
                    }
                    else if (item.Operator == CalculateOperation.GreaterThan)
                    {
                        //큰
                        r = value0 > value1;
                    }
                    else if (item.Operator == CalculateOperation.GreaterThanEqual)
                    {
                        //크거나 같다
                        r = value0 >= value1;
                    }

                    break;
                // Between is inclusive at both ends, with Value as the lower bound and ValueEnd as
                // the upper: 5 between 1 and 5 passes, and if Value exceeds ValueEnd nothing
                // passes. NotBetween inverts the result.
                case CalculateOperation.Between:
                case CalculateOperation.NotBetween:
                    //이사이
                    double nvalue0 = 0;
                    double nvalue1 = 0;
                    double nvalue2 = 0;
                    if (isd)
                    {
                        nvalue2 = item.ValueEnd.ToDateTime().ToUnixTimeMil();
                        nvalue0 = v.ToDateTime().ToUnixTimeMil();
                        nvalue1 = item.Value.ToDateTime().ToUnixTimeMil();
                    }
                    else
                    {
                        nvalue2 = item.ValueEnd.ToDouble();
                        nvalue0 = v.ToDouble();
                        nvalue1 = item.Value.ToDouble();
                    }

                    r = nvalue0 >= nvalue1 && nvalue0 <= nvalue2;
                    if (item.Operator == CalculateOperation.NotBetween) r = !r;
                    break;
                // Value holds one candidate per line, with a trailing line break ignored. The
                // value's ToTrimLower form is looked up in those lines by
                // iasm.Identify.isExistInArray, and NotAnyOf inverts the result.
                case CalculateOperation.AnyOf:
                case CalculateOperation.NotAnyOf:
                    string[] row = item.Value.ReplaceEx("\r\n", "\n").RemoveRight("\n").Split("\n");

                    r = iasm.Identify.isExistInArray(row, v.ToTrimLower());
                    if (item.Operator == CalculateOperation.NotAnyOf) r = !r;
                    break;
                // Any other operator leaves the result false.
                default:
                    break;
            }

            item.RuleResult = r;
            return r;
        }

        #endregion






        #region [IIF...]
        /// <summary>
        /// Compiles sCSCode as statements in a generated EvalCode method that ends with return
        /// false, runs it and casts its result to bool. If the compiler reports any entry in
        /// Errors, the first one is shown in a message box when showError is set, and false is
        /// returned. Each call compiles a new in-memory assembly.
        /// </summary>
        public static bool EvalIIF(string sCSCode, bool showError = true)
        {
            CSharpCodeProvider c = new CSharpCodeProvider();
            CompilerParameters cp = new CompilerParameters();

            //Reference to System.Drawing library
            cp.ReferencedAssemblies.Add("system.dll");
            cp.ReferencedAssemblies.Add("system.xml.dll");
            cp.ReferencedAssemblies.Add("system.data.dll");
            cp.ReferencedAssemblies.Add("system.windows.forms.dll");
            cp.ReferencedAssemblies.Add("system.drawing.dll");

            //True - memory generation, false - external file generation
            cp.CompilerOptions = "/t:library";
            // The snippet is compiled into an in-memory library, and the using lines below let it
            // name types from these references without qualification.
            cp.GenerateInMemory = true;

            //Core of compilation
            StringBuilder sb = new StringBuilder("");
            sb.Append("using System;\n");
            sb.Append("using System.Xml;\n");
            sb.Append("using System.Data;\n");
            sb.Append("using System.Data.SqlClient;\n");
            sb.Append("using System.Windows.Forms;\n");
            sb.Append("using System.Drawing;\n");

            sb.Append("namespace CSCodeEvaler{ \n");
            sb.Append("public class CSCodeEvaler{ \n");
            sb.Append("public object EvalCode(){\n");
            // The snippet is placed as statements, and the added semicolon ends a final expression
            // statement.
            sb.Append(sCSCode + "; \n");
            sb.Append("return false; \n");
            sb.Append("} \n");
            sb.Append("} \n");
            sb.Append("}\n");

            CompilerResults cr = c.CompileAssemblyFromSource(cp, sb.ToString());
            if (cr.Errors.Count > 0)
            {
                if (showError) MessageBox.Show("ERROR: " + cr.Errors[0].ErrorText, "Error evaluating cs code", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return (bool)false;
            }

            System.Reflection.Assembly a = cr.CompiledAssembly;
            // The class is instantiated by its full name and EvalCode is called through
            // reflection, so an exception from the snippet arrives wrapped in a
            // TargetInvocationException.
            object o = a.CreateInstance("CSCodeEvaler.CSCodeEvaler");
            
            System.Type t = o.GetType();
            MethodInfo mi = t.GetMethod("EvalCode");
            
            object s = mi.Invoke(o, null);
            return (bool)s;
        }
        /// <summary>
        /// Treats sCSCode as a single expression returned from EvalCode: Eval("1 + 2") returns a
        /// boxed 3. Any entry in Errors makes it return null, after a message box when showError is
        /// set.
        /// </summary>
        public static object Eval(string sCSCode, bool showError = true)
        {
            CSharpCodeProvider c = new CSharpCodeProvider();
            CompilerParameters cp = new CompilerParameters();

            //Reference to System.Drawing library
            cp.ReferencedAssemblies.Add("system.dll");
            cp.ReferencedAssemblies.Add("system.xml.dll");
            cp.ReferencedAssemblies.Add("system.data.dll");
            cp.ReferencedAssemblies.Add("system.windows.forms.dll");
            cp.ReferencedAssemblies.Add("system.drawing.dll");

            //True - memory generation, false - external file generation
            cp.CompilerOptions = "/t:library";
            cp.GenerateInMemory = true;

            //Core of compilation
            StringBuilder sb = new StringBuilder("");
            sb.Append("using System;\n");
            sb.Append("using System.Xml;\n");
            sb.Append("using System.Data;\n");
            sb.Append("using System.Data.SqlClient;\n");
            sb.Append("using System.Windows.Forms;\n");
            sb.Append("using System.Drawing;\n");

            sb.Append("namespace CSCodeEvaler{ \n");
            sb.Append("public class CSCodeEvaler{ \n");
            sb.Append("public object EvalCode(){\n");
            sb.Append("return " + sCSCode + "; \n");
            sb.Append("} \n");
            sb.Append("} \n");
            sb.Append("}\n");

            CompilerResults cr = c.CompileAssemblyFromSource(cp, sb.ToString());
            if (cr.Errors.Count > 0)
            {
                if (showError) MessageBox.Show("ERROR: " + cr.Errors[0].ErrorText, "Error evaluating cs code", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }

            System.Reflection.Assembly a = cr.CompiledAssembly;
            object o = a.CreateInstance("CSCodeEvaler.CSCodeEvaler");

            System.Type t = o.GetType();
            MethodInfo mi = t.GetMethod("EvalCode");
            
            object s = mi.Invoke(o, null);
            return s;
        }
        /// <summary>
        /// Works like Eval, but EvalCode takes one object parameter named oParam, so the expression
        /// can refer to it: "(int)oParam * 2" with 4 returns 8.
        /// </summary>
        public static object EvalWithParam(string sCSCode, object oParam, bool showError = true)
        {
            CSharpCodeProvider c = new CSharpCodeProvider();
            CompilerParameters cp = new CompilerParameters();

            //Reference to System.Drawing library
            cp.ReferencedAssemblies.Add("system.dll");
            cp.ReferencedAssemblies.Add("system.xml.dll");
            cp.ReferencedAssemblies.Add("system.data.dll");
            cp.ReferencedAssemblies.Add("system.windows.forms.dll");
            cp.ReferencedAssemblies.Add("system.drawing.dll");

            //True - memory generation, false - external file generation
            cp.CompilerOptions = "/t:library";
            cp.GenerateInMemory = true;

            //Core of compilation
            StringBuilder sb = new StringBuilder("");
            sb.Append("using System;\n");
            sb.Append("using System.Xml;\n");
            sb.Append("using System.Data;\n");
            sb.Append("using System.Data.SqlClient;\n");
            sb.Append("using System.Windows.Forms;\n");
            sb.Append("using System.Drawing;\n");

            sb.Append("namespace CSCodeEvaler{ \n");
            sb.Append("public class CSCodeEvaler{ \n");
            sb.Append("public object EvalCode(object oParam){\n");

            sb.Append("MessageBox.Show(oParam.ToString()); \n");

            sb.Append("return " + sCSCode + "; \n");
            sb.Append("} \n");
            sb.Append("} \n");
            sb.Append("}\n");

            CompilerResults cr = c.CompileAssemblyFromSource(cp, sb.ToString());
            if (cr.Errors.Count > 0)
            {
                if (showError) MessageBox.Show("ERROR: " + cr.Errors[0].ErrorText, "Error evaluating cs code", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }

            System.Reflection.Assembly a = cr.CompiledAssembly;
            object o = a.CreateInstance("CSCodeEvaler.CSCodeEvaler");

            System.Type t = o.GetType();
            MethodInfo mi = t.GetMethod("EvalCode");
            
            object s = mi.Invoke(o, new object[] { oParam } );
            return s;
        }
        /// <summary>
        /// Runs sCSCode as statements with a local object o already declared, and returns o
        /// afterwards, so the snippet's result is whatever it assigns to o. The snippet also gets a
        /// reference to EvalCSCode.exe and a using for EvalCSCode.
        /// </summary>
        public static object EvalWithRef(string sCSCode, bool showError = true)
        {
            CSharpCodeProvider c = new CSharpCodeProvider();
            CompilerParameters cp = new CompilerParameters();

            //Reference to System.Drawing library
            cp.ReferencedAssemblies.Add("system.dll");
            cp.ReferencedAssemblies.Add("system.xml.dll");
            cp.ReferencedAssemblies.Add("system.data.dll");
            cp.ReferencedAssemblies.Add("system.windows.forms.dll");
            cp.ReferencedAssemblies.Add("system.drawing.dll");

            //add reference to the current executeable
            cp.ReferencedAssemblies.Add("EvalCSCode.exe");

            //True - memory generation, false - external file generation
            cp.CompilerOptions = "/t:library";
            cp.GenerateInMemory = true;

            //Core of compilation
            StringBuilder sb = new StringBuilder("");
            sb.Append("using System;\n");
            sb.Append("using System.Xml;\n");
            sb.Append("using System.Data;\n");
            sb.Append("using System.Data.SqlClient;\n");
            sb.Append("using System.Windows.Forms;\n");
            sb.Append("using System.Drawing;\n");
            sb.Append("using EvalCSCode;\n");

            sb.Append("namespace CSCodeEvaler{ \n");
            sb.Append("public class CSCodeEvaler{ \n");
            sb.Append("public object EvalCode(){\n");

            sb.Append("object o = new object(); \n");
            sb.Append(sCSCode + " \n");

            sb.Append("return o; \n");
            sb.Append("} \n");
            sb.Append("} \n");
            sb.Append("}\n");

            CompilerResults cr = c.CompileAssemblyFromSource(cp, sb.ToString());
            if (cr.Errors.Count > 0)
            {
                if (showError) MessageBox.Show("ERROR: " + cr.Errors[0].ErrorText, "Error evaluating cs code", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }

            System.Reflection.Assembly a = cr.CompiledAssembly;
            object o = a.CreateInstance("CSCodeEvaler.CSCodeEvaler");

            System.Type t = o.GetType();
            MethodInfo mi = t.GetMethod("EvalCode");
            
            object s = mi.Invoke(o, null);
            return s;
        }
        #endregion

        #region [RunCalcul]

        /// <summary>
        /// NCalc expression that carries the caller's LinkInfo in Tag, so the static parameter
        /// handler can pass it on.
        /// </summary>
        public class ExpressionEx : NCalc.Expression
        {
            public object[] Tag = null;
            public ExpressionEx(string str, NCalc.EvaluateOptions type) : base(str, type) { }
        }

        /// <summary>
        /// Expression used for compile runs; each compile replaces it after detaching the handlers
        /// from the previous one.
        /// </summary>
        private static ExpressionEx Calculexpr = null;

        /// <summary>
        /// Expressions for non-compile runs, keyed by their text; each is built once and keeps its
        /// handlers.
        /// </summary>
        public static SortedList<string, ExpressionEx> ALLCalculatorFunction = new SortedList<string, ExpressionEx>();
        /// <summary>
        /// Evaluates text as an NCalc expression and returns its value as a double. A compile run
        /// builds a fresh expression, while other runs reuse one cached per text. Parse errors and
        /// evaluation exceptions set isError and Message, and a null value leaves Result at its
        /// default.
        /// </summary>
        public static Calculator_Result RunCalcul(bool isCompile, string text, ScriptLanguage lang, string ScriptText, string ScriptUniqueKey = "", params object[] LinkInfo)
        {
            Calculator_Result result = new Calculator_Result();

            ExpressionEx expr = null;

            if (isCompile == true)
            {
                if (Calculexpr != null)
                {
                    Calculexpr.EvaluateFunction -= new NCalc.EvaluateFunctionHandler(Calculexpr_EvaluateFunction);
                    Calculexpr.EvaluateParameter -= new NCalc.EvaluateParameterHandler(Calculexpr_EvaluateParameter);
                }
                // NoCache asks NCalc not to reuse a cached parse of this text.
                Calculexpr = new ExpressionEx(text, NCalc.EvaluateOptions.NoCache);
                Calculexpr.EvaluateFunction += new NCalc.EvaluateFunctionHandler(Calculexpr_EvaluateFunction);
                Calculexpr.EvaluateParameter += new NCalc.EvaluateParameterHandler(Calculexpr_EvaluateParameter);
                Calculexpr.Tag = LinkInfo;
                expr = Calculexpr;
            }
            else
            {
                //function create
                string ScriptKey = text;
                if (ALLCalculatorFunction.ContainsKey(ScriptKey))
                {
                    expr = ALLCalculatorFunction[ScriptKey];
                    // A cached expression gets this call's LinkInfo, since Tag is the only
                    // per-call state it carries.
                    expr.Tag = LinkInfo;
                }
                else
                {
                    ExpressionEx exprTemp = new ExpressionEx(text, NCalc.EvaluateOptions.NoCache);
                    exprTemp.EvaluateFunction += new NCalc.EvaluateFunctionHandler(Calculexpr_EvaluateFunction);
                    exprTemp.EvaluateParameter += new NCalc.EvaluateParameterHandler(Calculexpr_EvaluateParameter);
                    exprTemp.Tag = LinkInfo;

                    expr = exprTemp;
                    ALLCalculatorFunction.Add(ScriptKey, exprTemp);
                }
            }

            // The handlers are static and receive only a name and arguments, so the expression
            // being evaluated is published here for them to read its Tag.
            TempCalculexpr = expr;

            // HasErrors reports a parse failure of the text before any evaluation takes place.
            if (expr.HasErrors() == true)
            {
                result.isError = true;
                result.Message = expr.Error;
                return result;
            }

            object outs = null;
            try
            {
                outs = expr.Evaluate();
            }
            catch (Exception exx)
            {
                result.isError = true;
                result.Message = exx.Message;
                return result;
            }

            if (outs == null) return result;

            result.Result = outs.ToDouble();
            return result;

        }

        /// <summary>
        /// Resolves named parameters. Only value, matched case-insensitively, is read from
        /// BD_DEFINE.DataFunctions with the current expression's Tag; every other name evaluates as
        /// 0.0, so "[x] + 1" gives 1. A null from DataFunctions leaves the parameter unset.
        /// </summary>
        private static void Calculexpr_EvaluateParameter(string name, NCalc.ParameterArgs args)
        {
            string fname = name.ToLower();
            switch (fname)
            {
                case "value":
                    if (TempCalculexpr != null && TempCalculexpr.Tag != null)
                    {
                        //굉장히 느림...
                        object result = BD_DEFINE.DataFunctions(ScriptLanguage.CSharp, "BD_Editor", "", "value", TempCalculexpr.Tag);
                        if (result != null) args.Result = ((object)result).ToDouble();
                    }
                    else
                    {
                        args.Result = 0.0;
                    }
                    break;
                default:
                    args.Result = 0.0;
                    break;
            }
        }

        /// <summary>
        /// Supplies trigonometric and logarithmic functions. A suffix r, d or g after sin, cos or
        /// tan gives the argument's unit, which is converted to radians first: sind(90) becomes
        /// pi/2 and returns 1. The inverse functions compute in radians and convert to the suffix
        /// unit, so asind(1) returns 90. ln is the natural log and log is base 10; other names
        /// leave the result unset.
        /// </summary>
        private static void Calculexpr_EvaluateFunction(string name, NCalc.FunctionArgs args)
        {
            string num_name = name.ToLower();
            if (num_name == "sin" || num_name == "sinr" || num_name == "sind" || num_name == "sing")
            {
                // Removing the function name leaves the suffix: "sind" gives "d", and a bare "sin"
                // gives "" and keeps RADIANS.
                string sRadix = name.ToLower().Replace("sin", "");
                Calculator_units sRadix2 = Calculator_units.RADIANS;

                if (sRadix == "r") sRadix2 = Calculator_units.RADIANS;
                else if (sRadix == "d") sRadix2 = Calculator_units.DEGREES;
                else if (sRadix == "g") sRadix2 = Calculator_units.GRADIANS;

                double valueSin = radians(args.Parameters[0].Evaluate().ToDouble(), sRadix2);
                args.Result = Math.Sin(valueSin);
            }
            else if (num_name == "cos" || num_name == "cosr" || num_name == "cosd" || num_name == "cosg")
            {
                string sRadix = name.ToLower().Replace("cos", "");
                Calculator_units sRadix2 = Calculator_units.RADIANS;

                if (sRadix == "r") sRadix2 = Calculator_units.RADIANS;
                else if (sRadix == "d") sRadix2 = Calculator_units.DEGREES;
                else if (sRadix == "g") sRadix2 = Calculator_units.GRADIANS;

                double valueCos = radians(args.Parameters[0].Evaluate().ToDouble(), sRadix2);
                args.Result = Math.Cos(valueCos);
            }
            else if (num_name == "tan" || num_name == "tanr" || num_name == "tand" || num_name == "tang")
            {
                string sRadix = name.ToLower().Replace("tan", "");
                Calculator_units sRadix2 = Calculator_units.RADIANS;

                if (sRadix == "r") sRadix2 = Calculator_units.RADIANS;
                else if (sRadix == "d") sRadix2 = Calculator_units.DEGREES;
                else if (sRadix == "g") sRadix2 = Calculator_units.GRADIANS;

                double valueTan = radians(args.Parameters[0].Evaluate().ToDouble(), sRadix2);
                args.Result = Math.Tan(valueTan);
            }

            else if (num_name == "asin" || num_name == "asinr" || num_name == "asind" || num_name == "asing")
            {
                string sRadix = name.ToLower().Replace("asin", "");
                Calculator_units sRadix2 = Calculator_units.RADIANS;

                if (sRadix == "r") sRadix2 = Calculator_units.RADIANS;
                else if (sRadix == "d") sRadix2 = Calculator_units.DEGREES;
                else if (sRadix == "g") sRadix2 = Calculator_units.GRADIANS;

                // Math.Asin returns radians, which are converted below only when d or g was asked
                // for.
                double value = Math.Asin(args.Parameters[0].Evaluate().ToDouble());
                switch (sRadix2)
                {
                    case Calculator_units.RADIANS:
                        args.Result = value;
                        break;
                    case Calculator_units.DEGREES:
                        args.Result = degrees(value, Calculator_units.RADIANS).ToDouble();
                        break;
                    case Calculator_units.GRADIANS:
                        args.Result = gradians(value, Calculator_units.RADIANS).ToDouble();
                        break;
                    default:
                        break;
                }
            }
            else if (num_name == "acos" || num_name == "acosr" || num_name == "acosd" || num_name == "acosg")
            {
                string sRadix = num_name.ToLower().Replace("acos", "");
                Calculator_units sRadix2 = Calculator_units.RADIANS;

                if (sRadix == "r") sRadix2 = Calculator_units.RADIANS;
                else if (sRadix == "d") sRadix2 = Calculator_units.DEGREES;
                else if (sRadix == "g") sRadix2 = Calculator_units.GRADIANS;

                double value = Math.Acos(args.Parameters[0].Evaluate().ToDouble());
                switch (sRadix2)
                {
                    case Calculator_units.RADIANS:
                        args.Result = value;
                        break;
                    case Calculator_units.DEGREES:
                        args.Result = degrees(value, Calculator_units.RADIANS).ToDouble();
                        break;
                    case Calculator_units.GRADIANS:
                        args.Result = gradians(value, Calculator_units.RADIANS).ToDouble();
                        break;
                    default:
                        break;
                }
            }
            else if (num_name == "atan" || num_name == "atanr" || num_name == "atand" || num_name == "atang")
            {
                string sRadix = num_name.ToLower().Replace("atan", "");
                Calculator_units sRadix2 = Calculator_units.RADIANS;

                if (sRadix == "r") sRadix2 = Calculator_units.RADIANS;
                else if (sRadix == "d") sRadix2 = Calculator_units.DEGREES;
                else if (sRadix == "g") sRadix2 = Calculator_units.GRADIANS;

                double value = Math.Atan(args.Parameters[0].Evaluate().ToDouble());
                switch (sRadix2)
                {
                    case Calculator_units.RADIANS:
                        args.Result = value;
                        break;
                    case Calculator_units.DEGREES:
                        args.Result = degrees(value, Calculator_units.RADIANS).ToDouble();
                        break;
                    case Calculator_units.GRADIANS:
                        args.Result = gradians(value, Calculator_units.RADIANS).ToDouble();
                        break;
                    default:
                        break;
                }
            }
            else if (num_name == "ln")
            {
                //LN
                args.Result = Math.Log(args.Parameters[0].Evaluate().ToDouble());
            }
            else if (num_name == "log")
            {
                //log(10)
                args.Result = Math.Log10(args.Parameters[0].Evaluate().ToDouble());
            }

        }

        /// <summary>
        /// Expression most recently prepared by RunCalcul; the static handlers read its Tag.
        /// </summary>
        private static ExpressionEx TempCalculexpr = null;

        /// <summary>
        /// Converts to degrees: radians are multiplied by 180/pi, gradians by 9/10 (100 gradians is
        /// 90 degrees), and degrees are returned unchanged; any other unit throws.
        /// </summary>
        public static double degrees(double angle, Calculator_units angleUnit)
        {
            // Convert an angle to degrees from its angleUnit
            if (angleUnit == Calculator_units.RADIANS)
                return angle * 180 / Math.PI;
            else if (angleUnit == Calculator_units.GRADIANS)
                return angle * 9 / 10;
            else if (angleUnit == Calculator_units.DEGREES)
                return angle;
            else
            {
                System.Exception ex = new System.Exception("Invalid parameters");
                throw ex;
            }
        }

        /// <summary>
        /// Converts to radians by way of degrees: 200 gradians becomes 180 degrees, then pi.
        /// </summary>
        public static double radians(double angle, Calculator_units angleUnit)
        {
            // Convert an angle to radians from its angleUnit
            if (angleUnit == Calculator_units.RADIANS)
                return angle;
            else
                return degrees(angle, angleUnit) * Math.PI / 180;
        }

        /// <summary>
        /// Converts to gradians by way of degrees: pi radians becomes 180 degrees, then 200.
        /// </summary>
        public static double gradians(double angle, Calculator_units angleUnit)
        {
            // Convert an angle to gradians from its angleUnit
            if (angleUnit == Calculator_units.GRADIANS)
                return angle;
            else
                return degrees(angle, angleUnit) * 10 / 9;
        }
        #endregion
    }
}
