// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: the marker the wraps put on their callbacks.
using System;

namespace LuaInterface
{
    /// <summary>
    /// Marks a static method that native code calls through a function pointer (needed by AOT
    /// builds). On .NET it changes nothing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t)
        {
        }
    }
}
