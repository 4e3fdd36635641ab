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

        /// <summary>Reads or writes a field (Lua's t[key], metamethods included).</summary>
        public object this[string key]
        {
            get { return Get(key); }
            set { Set(key, value); }
        }

        public object this[int index]
        {
            get { return Get((double)index); }
            set { Set((double)index, value); }
        }

        object Get(object key)
        {
            CheckAlive();
            object[] r = luaState.CallWith(l => LuaState.PushRef(l, luaState.getRef), new object[] { this, key });
            return r.Length > 0 ? r[0] : null;
        }

        void Set(object key, object value)
        {
            CheckAlive();
            luaState.CallWith(l => LuaState.PushRef(l, luaState.setRef), new object[] { this, key, value });
        }

        /// <summary>The function in field name, or null.</summary>
        public LuaFunction GetLuaFunction(string name)
        {
            return Get(name) as LuaFunction;
        }

        public override string ToString()
        {
            return "LuaTable #" + Reference;
        }
    }
}
