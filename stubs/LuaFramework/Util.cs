// Stand-in for the LuaFramework library: the helpers the project calls.
using LuaInterface;

namespace LuaFramework
{
    public static class Util
    {
        /// <summary>
        /// Calls module.func(args) in the LuaManager's state and returns its results (numbers as
        /// double); null when there is no manager or no such function.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args)
        {
            LuaManager manager = LuaHelper.GetLuaManager();
            if (manager == null) return null;
            return manager.CallFunction(module + "." + func, args);
        }
    }

    public static class LuaHelper
    {
        public static LuaManager GetLuaManager()
        {
            return LuaManager.Instance;
        }

        public static ResourceManager GetResManager()
        {
            return ResourceManager.Instance;
        }
    }
}
