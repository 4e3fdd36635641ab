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
    }
}
