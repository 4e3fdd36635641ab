// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: a Lua value held from C# by a registry reference.
using System;

namespace LuaInterface
{
    /// <summary>
    /// A Lua function or table that C# holds. The same Lua value always gives the same object
    /// (so two checks of one function compare equal); Dispose lets Lua collect the value.
    /// </summary>
    public abstract class LuaBaseRef : IDisposable
    {
        protected LuaState luaState;
        int reference;

        internal LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        internal int Reference
        {
            get { return reference; }
        }

        public LuaState GetLuaState()
        {
            return luaState;
        }

        public bool IsAlive
        {
            get { return luaState != null; }
        }

        internal void Detach()
        {
            luaState = null;
        }

        protected void CheckAlive()
        {
            if (luaState == null) throw new LuaException(GetType().Name + " used after it was disposed or its LuaState was");
        }

        public virtual void Dispose()
        {
            if (luaState == null) return;
            luaState.ReleaseRef(this);
            luaState = null;
        }
    }
}
