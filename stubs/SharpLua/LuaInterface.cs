// Stand-in for SharpLua's LuaRuntime, LuaInterface and LuaException, run by MoonSharp. Errors are
// thrown as SharpLua.LuaException with Lua's usual text, [string "chunk"]:LINE: message.
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using MoonSharp.Interpreter;

namespace SharpLua
{
    public static class LuaRuntime
    {
        public static LuaInterface GetLua()
        {
            return new LuaInterface();
        }
    }

    public class LuaException : Exception
    {
        public LuaException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class LuaInterface
    {
        private readonly Script script = new Script(CoreModules.Preset_Complete);

        public object this[string fullPath]
        {
            // The whole fullPath is looked up as one global key here, while LuaInterface splits it
            // at dots and walks nested tables.
            get { return script.Globals.Get(fullPath).ToObject(); }
        }

        public void RegisterFunction(string path, object target, MethodBase function)
        {
            script.Globals[path] = CallbackFunction.FromMethodInfo(script, (MethodInfo)function, target);
        }

        public object[] DoString(string chunk)
        {
            return DoString(chunk, "chunk");
        }

        public object[] DoString(string chunk, string chunkName)
        {
            DynValue result;
            try
            {
                result = script.DoString(chunk, null, chunkName);
            }
            catch (InterpreterException e)
            {
                Match m = Regex.Match(e.DecoratedMessage ?? "", @":\((\d+),");
                string line = m.Success ? m.Groups[1].Value : "0";
                throw new LuaException("[string \"" + chunkName + "\"]:" + line + ": " + e.Message, e);
            }

            if (result.Type == DataType.Tuple)
            {
                object[] values = new object[result.Tuple.Length];
                for (int i = 0; i < values.Length; i++) values[i] = result.Tuple[i].ToObject();
                return values;
            }
            return result.IsVoid() ? new object[0] : new object[] { result.ToObject() };
        }
    }
}
