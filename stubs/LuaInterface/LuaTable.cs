// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: a Lua table that C# holds.
using System;

namespace LuaInterface
{
    /// <summary>A Lua table held from C# (the self a delegate is bound to, a table argument).</summary>
    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(int reference, LuaState state) : base(reference, state)
        {
        }

        /// <summary>Reads a field (Lua's t[index], metamethods included).</summary>
        public object this[int index]
        {
            get { return Get((double)index); }
        }

        object Get(object key)
        {
            CheckAlive();
            object[] r = luaState.CallWith(l => LuaState.PushRef(l, luaState.getRef), new object[] { this, key });
            return r.Length > 0 ? r[0] : null;
        }
    }
}
