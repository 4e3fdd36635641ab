// Stand-in for the LuaFramework library: the helpers the project calls.
using System.IO;
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    public static class Util
    {
        /// <summary>The data folder the game's resources are extracted to, under persistentDataPath.</summary>
        public static string DataPath
        {
            get { return Path.Combine(Application.persistentDataPath, "game") + "/"; }
        }

        /// <summary>The app's own resource folder, under streamingAssetsPath.</summary>
        public static string AppContentPath
        {
            get { return Application.streamingAssetsPath + "/"; }
        }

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
