// Stand-in for the LuaFramework library: the resource manager's memory calls.
using System;

namespace LuaFramework
{
    /// <summary>
    /// Nothing is loaded through it in the stand-in, so there are no bundles to unload and no
    /// loads to end: the calls collect the Lua state's garbage and the CLR's.
    /// </summary>
    public class ResourceManager
    {
        public static readonly ResourceManager Instance = new ResourceManager();

        public void ForceMemClean()
        {
            Clean();
        }

        public void MemClean()
        {
            Clean();
        }

        /// <summary>Ends pending async loads: there are none.</summary>
        public void ForceAsyncEnd()
        {
        }

        public void MemCleanUp()
        {
            Clean();
        }

        void Clean()
        {
            LuaManager manager = LuaManager.Instance;
            if (manager != null) manager.LuaGC();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
