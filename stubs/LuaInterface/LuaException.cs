// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: the exception for Lua errors and failed argument checks.
using System;

namespace LuaInterface
{
    /// <summary>
    /// Thrown on the C# side when a Lua chunk or function raises an error (the message is Lua's),
    /// and by the argument checks of ToLua and LuaDLL, whose message the bound call then raises
    /// as a Lua error.
    /// </summary>
    public class LuaException : Exception
    {
        public LuaException(string msg) : base(msg)
        {
        }
    }
}
