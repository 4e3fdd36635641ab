// Stand-in for the LuaFramework library: the component that owns the game's Lua state.
using System;
using System.IO;
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Owns the LuaState. On Awake it makes the state, binds every wrap with LuaBinder.Bind, puts
    /// the Lua folder (LuaFolder, a setting) on the search path and, when that folder holds a
    /// Main.lua, runs it and calls its global Main(). Util.CallMethod calls into this state.
    /// </summary>
    public class LuaManager : MonoBehaviour
    {
        /// <summary>The folder the Lua files are read from. Set it before the manager wakes.</summary>
        public static string LuaFolder = Path.Combine(AppContext.BaseDirectory, "Lua");

        /// <summary>The manager that woke last and is not destroyed.</summary>
        public static LuaManager Instance { get; private set; }

        LuaState lua;

        public LuaState LuaState
        {
            get { return lua; }
        }

        void Awake()
        {
            Instance = this;
            lua = new LuaState();
            LuaBinder.Bind(lua);
            lua.AddSearchPath(LuaFolder);
            lua.Start();
            InitStart();
        }

        /// <summary>Runs Main.lua from the Lua folder and its Main(), when there is one.</summary>
        public void InitStart()
        {
            if (lua.FindFile("Main.lua") == null) return;
            lua.DoFile("Main.lua");
            LuaFunction main = lua.GetFunction("Main", false);
            if (main != null) main.Call();
        }

        public object[] DoString(string chunk)
        {
            return lua.DoString(chunk);
        }

        /// <summary>Calls the function at funcName ("Module.func"); null when there is no such function.</summary>
        public object[] CallFunction(string funcName, params object[] args)
        {
            if (lua == null) return null;
            LuaFunction func = lua.GetFunction(funcName, false);
            if (func == null) return null;
            return func.Call(args);
        }

        public void LuaGC()
        {
            if (lua != null) lua.Collect();
        }

        public void Close()
        {
            if (lua != null)
            {
                lua.Dispose();
                lua = null;
            }
            if (Instance == this) Instance = null;
        }

        void OnDestroy()
        {
            Close();
        }
    }
}
