// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: a Lua function that C# calls.
using System;

namespace LuaInterface
{
    /// <summary>
    /// A Lua function held from C#. Call runs it with the arguments pushed as ToLua.Push pushes
    /// them and returns its results (numbers as double, the value types as their structs,
    /// userdata as their objects). A Lua error in it comes back as a LuaException.
    /// </summary>
    public class LuaFunction : LuaBaseRef
    {
        internal LuaFunction(int reference, LuaState state) : base(reference, state)
        {
        }

        public object[] Call(params object[] args)
        {
            CheckAlive();
            int r = Reference;
            return luaState.CallWith(l => LuaState.PushRef(l, r), args ?? new object[] { null });
        }

        /// <summary>Calls and converts the first result to R.</summary>
        public R Invoke<R>(params object[] args)
        {
            object[] results = Call(args);
            return (R)LuaState.ConvertTo(results.Length > 0 ? results[0] : null, typeof(R));
        }

        public R Invoke<T1, R>(T1 arg1)
        {
            return Invoke<R>(new object[] { arg1 });
        }

        public R Invoke<T1, T2, R>(T1 arg1, T2 arg2)
        {
            return Invoke<R>(new object[] { arg1, arg2 });
        }

        public override string ToString()
        {
            return "LuaFunction #" + Reference;
        }
    }
}
