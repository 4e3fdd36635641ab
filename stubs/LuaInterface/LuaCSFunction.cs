// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: the C function type that the wraps register.
using System;

namespace LuaInterface
{
    /// <summary>
    /// A C# function that Lua calls: it reads its arguments from the stack of the lua_State L and
    /// returns how many results it pushed. LuaState keeps every registered one alive.
    /// </summary>
    public delegate int LuaCSFunction(IntPtr L);
}
