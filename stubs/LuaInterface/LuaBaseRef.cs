// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: a Lua value held from C# by a registry reference.
namespace LuaInterface
{
    /// <summary>
    /// A Lua function or table that C# holds. The same Lua value always gives the same object
    /// (so two checks of one function compare equal).
    /// </summary>
    public abstract class LuaBaseRef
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

        internal void Detach()
        {
            luaState = null;
        }

        protected void CheckAlive()
        {
            if (luaState == null) throw new LuaException(GetType().Name + " used after its LuaState was disposed");
        }
    }
}
