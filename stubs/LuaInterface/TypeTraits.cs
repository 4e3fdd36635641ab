// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: per-type check and push hooks, and the enum type check.
using System;

namespace LuaInterface
{
    /// <summary>Whether the value at a stack position is a T. A wrap may replace the default.</summary>
    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = DefaultCheck;

        static bool DefaultCheck(IntPtr L, int pos)
        {
            return ToLua.IsType(L, pos, typeof(T));
        }
    }

    /// <summary>
    /// How a T is read from the stack (Check: the value converted to T, or a Lua error) and pushed
    /// (Push). A wrap may replace either.
    /// </summary>
    public static class StackTraits<T>
    {
        public static Func<IntPtr, int, T> Check = DefaultCheck;
        public static Action<IntPtr, T> Push = DefaultPush;

        static T DefaultCheck(IntPtr L, int pos)
        {
            return (T)ToLua.CheckObject(L, pos, typeof(T));
        }

        static void DefaultPush(IntPtr L, T value)
        {
            ToLua.Push(L, value);
        }
    }

    public static class TypeChecker
    {
        /// <summary>True when the value at pos is an enum value (userdata) of the given enum type.</summary>
        public static bool CheckEnumType(Type type, IntPtr L, int pos)
        {
            LuaState s = LuaState.Get(L);
            object o = s.GetObject(LuaState.K(L), pos);
            return o != null && o.GetType() == type;
        }
    }
}
