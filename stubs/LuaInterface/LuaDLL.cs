// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: the lua_State calls the wraps make.
using System;
using System.Reflection;
using KLua = KeraLua.Lua;
using KType = KeraLua.LuaType;

namespace LuaInterface
{
    /// <summary>
    /// The C API calls the wraps use, on the KeraLua state of L. None of them raises a Lua error
    /// from C#: the checks throw a LuaException, and toluaL_exception / luaL_throw hand the error
    /// back for the Lua side of the bridge to raise (see LuaBootstrap), because a longjmp must not
    /// cross managed frames.
    /// </summary>
    public static class LuaDLL
    {
        static KLua K(IntPtr L)
        {
            return LuaState.K(L);
        }

        /// <summary>
        /// Turns an exception caught in a bound call into a Lua error; returns what the callback
        /// returns. When the call's target o is null and msg is given (the "attempt to index X on
        /// a nil value" of a getter or setter), msg is the error; otherwise the exception's message.
        /// </summary>
        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string text;
            if (o == null && msg != null) text = msg;
            else if (e is LuaException) text = e.Message;
            else text = e.GetType().Name + ": " + e.Message;
            return Raise(L, text);
        }

        /// <summary>Raises a Lua error with message; returns what the callback returns.</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            return Raise(L, message);
        }

        // Leaves the sentinel and the message as the callback's two results; the Lua wrapper raises them.
        static int Raise(IntPtr L, string message)
        {
            KLua l = K(L);
            LuaState s = LuaState.Get(L);
            l.CheckStack(2);
            LuaState.PushRef(l, s.sentinelRef);
            LuaState.PushString(l, message ?? "error");
            return 2;
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            K(L).PushBoolean(value);
        }

        public static void lua_pushnumber(IntPtr L, double number)
        {
            K(L).PushNumber(number);
        }

        public static void lua_pushinteger(IntPtr L, long n)
        {
            K(L).PushInteger(n);
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            LuaState.PushString(K(L), str);
        }

        public static int lua_gettop(IntPtr L)
        {
            return K(L).GetTop();
        }

        /// <summary>1 when the value at idx is a userdata (full or light), else 0.</summary>
        public static int lua_isuserdata(IntPtr L, int idx)
        {
            return K(L).IsUserData(idx) ? 1 : 0;
        }

        /// <summary>The number at idx (a numeric string converts); 0 for anything else.</summary>
        public static double lua_tonumber(IntPtr L, int idx)
        {
            return K(L).ToNumber(idx);
        }

        /// <summary>The number at stackPos (a numeric string converts); anything else is a Lua error.</summary>
        public static double luaL_checknumber(IntPtr L, int stackPos)
        {
            KLua l = K(L);
            double? d = l.ToNumberX(stackPos);
            if (d == null) throw ToLua.ArgError(stackPos, "number", l.TypeName(l.Type(stackPos)));
            return d.Value;
        }

        /// <summary>The boolean at stackPos; anything else (nil and numbers included) is a Lua error.</summary>
        public static bool luaL_checkboolean(IntPtr L, int stackPos)
        {
            KLua l = K(L);
            if (l.Type(stackPos) != KType.Boolean) throw ToLua.ArgError(stackPos, "boolean", l.TypeName(l.Type(stackPos)));
            return l.ToBoolean(stackPos);
        }
    }
}
