// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: the Lua VM, class registration, object table and script running.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using KLua = KeraLua.Lua;
using KFunction = KeraLua.LuaFunction;
using KType = KeraLua.LuaType;
using KStatus = KeraLua.LuaStatus;
using KRegistry = KeraLua.LuaRegistry;

namespace LuaInterface
{
    /// <summary>
    /// One Lua VM (KeraLua's native Lua 5.4). Wraps register their classes into it between
    /// BeginClass and EndClass, inside the module tables opened with BeginModule; scripts run with
    /// DoString and DoFile; GetFunction hands back a Lua function as a LuaFunction.
    /// C# objects reach Lua as userdata holding a slot of this state's object table, one userdata
    /// per live object, with the metatable of the nearest registered class of the object's type.
    /// </summary>
    public class LuaState : IDisposable
    {
        /// <summary>The lua_State* of the main thread, as the LuaDLL calls take it.</summary>
        public IntPtr L { get; private set; }

        internal KLua lua;

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

        // Registry references of the Lua-side helpers and tables.
        internal int sentinelRef, uboxRef, refmapRef;
        internal int wrapRef, makeClassRef, regVarRef, setBaseRef, getpathRef, setpathRef, getRef;
        internal int vector2Ref, vector3Ref, colorRef, color32Ref, layerMaskRef;

        // C function delegates handed to native code: kept here so the GC never collects them.
        readonly List<KFunction> keepAlive = new List<KFunction>();
        KFunction collectFn;

        // The object table: slot -> object, object -> slot (by reference).
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeSlots = new Stack<int>();
        readonly Dictionary<object, int> slotOf = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

        // Canonical boxes for enum values, so one value is one userdata.
        readonly Dictionary<(Type, long), object> enumBoxes = new Dictionary<(Type, long), object>();

        sealed class ClassInfo
        {
            public Type type;
            public Type baseType;
            public int tableRef;
        }

        readonly Dictionary<Type, ClassInfo> classes = new Dictionary<Type, ClassInfo>();
        readonly Dictionary<Type, int> metaCache = new Dictionary<Type, int>();
        readonly Stack<int> modules = new Stack<int>();
        ClassInfo current;

        // Lua values held from C#: registry reference -> its LuaFunction or LuaTable.
        readonly Dictionary<int, LuaBaseRef> refs = new Dictionary<int, LuaBaseRef>();

        // Delegates made from Lua functions, one per (type, function, self).
        internal readonly Dictionary<(Type, LuaFunction, LuaTable), Delegate> delegates =
            new Dictionary<(Type, LuaFunction, LuaTable), Delegate>();

        readonly List<string> searchPaths = new List<string>();
        bool disposed;

        const int LUA_MULTRET = -1;

        public LuaState()
        {
            lua = new KLua(true);
            L = lua.Handle;
            lock (states) states[L] = this;

            lua.NewTable();
            sentinelRef = lua.Ref(KRegistry.Index);

            // ubox[slot] = userdata, weak so Lua may collect userdata nobody holds.
            lua.NewTable();
            lua.NewTable();
            lua.PushString("v");
            lua.SetField(-2, "__mode");
            lua.SetMetaTable(-2);
            uboxRef = lua.Ref(KRegistry.Index);

            // refmap[value] = registry reference, so one Lua value is one LuaFunction/LuaTable.
            lua.NewTable();
            refmapRef = lua.Ref(KRegistry.Index);

            collectFn = Collect;
            keepAlive.Add(collectFn);

            byte[] code = Encoding.UTF8.GetBytes(LuaBootstrap.Source);
            if (lua.LoadBuffer(code, "=tolua") != KStatus.OK)
                throw new LuaException("bootstrap: " + lua.ToString(-1));
            PushRef(lua, sentinelRef);
            lua.PushCFunction(collectFn);
            if (lua.PCall(2, 1, 0) != KStatus.OK)
                throw new LuaException("bootstrap: " + lua.ToString(-1));
            int h = lua.GetTop();
            wrapRef = FieldRef(h, "wrap");
            makeClassRef = FieldRef(h, "make_class");
            regVarRef = FieldRef(h, "reg_var");
            setBaseRef = FieldRef(h, "set_base");
            getpathRef = FieldRef(h, "getpath");
            setpathRef = FieldRef(h, "setpath");
            getRef = FieldRef(h, "get");
            vector2Ref = FieldRef(h, "Vector2");
            vector3Ref = FieldRef(h, "Vector3");
            colorRef = FieldRef(h, "Color");
            color32Ref = FieldRef(h, "Color32");
            layerMaskRef = FieldRef(h, "LayerMask");
            lua.Pop(1);

            // Classes of the runtime itself, not globals: every other type ends its lookups here.
            InternalClass(typeof(object), "System.Object", null);
            RegFunction("__tostring", ToLua.op_ToString);
            RegFunction("__eq", ObjectEquals);
            EndInternal();
            InternalClass(typeof(Enum), "System.Enum", typeof(object));
            RegFunction("__tostring", ToLua.op_ToString);
            RegFunction("__eq", ObjectEquals);
            EndInternal();
            InternalClass(typeof(Delegate), "System.Delegate", typeof(object));
            RegFunction("__call", DelegateCall);
            RegFunction("__tostring", ToLua.op_ToString);
            RegFunction("__eq", ObjectEquals);
            EndInternal();
            InternalClass(typeof(EventObject), "LuaInterface.EventObject", typeof(object));
            RegFunction("__add", EventAdd);
            RegFunction("__sub", EventSub);
            RegFunction("__tostring", ToLua.op_ToString);
            EndInternal();
        }

        int FieldRef(int table, string name)
        {
            lua.PushString(name);
            lua.RawGet(table);
            return lua.Ref(KRegistry.Index);
        }

        /// <summary>The LuaState whose VM L (the main thread or a coroutine of it) belongs to.</summary>
        public static LuaState Get(IntPtr L)
        {
            lock (states)
            {
                LuaState s;
                if (states.TryGetValue(L, out s)) return s;
                KLua main = KLua.FromIntPtr(L).MainThread;
                if (main != null && states.TryGetValue(main.Handle, out s)) return s;
            }
            throw new LuaException("no LuaState owns this lua_State");
        }

        internal static KLua K(IntPtr L)
        {
            return KLua.FromIntPtr(L);
        }

        internal static void PushRef(KLua l, int reference)
        {
            l.RawGetInteger(KRegistry.Index, reference);
        }

        // ------------------------------------------------------------------ running

        /// <summary>ToLua's start step: the VM is ready from the constructor on, so this only marks it started.</summary>
        public void Start()
        {
            // Apart from throwing ObjectDisposedException after Dispose, this stub's Start does
            // nothing and loads no Lua files, unlike ToLua's Start, which runs its tolua.lua from
            // the search path and opens the Lua-side libraries.
            CheckAlive();
        }

        /// <summary>Adds a folder where DoFile and require look for Lua files.</summary>
        public void AddSearchPath(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath)) return;
            // This stub resolves a relative path against the current directory and silently
            // ignores an empty one, unlike ToLua's AddSearchPath, which throws a LuaException for
            // any path that is not rooted.
            string path = Path.GetFullPath(fullPath);
            if (searchPaths.Contains(path)) return;
            searchPaths.Insert(0, path);
            lua.GetGlobal("package");
            if (lua.Type(-1) == KType.Table)
            {
                lua.GetField(-1, "path");
                string old = ReadString(lua, -1);
                lua.Pop(1);
                PushString(lua, Path.Combine(path, "?.lua") + ";" + old);
                lua.SetField(-2, "path");
            }
            lua.Pop(1);
        }

        /// <summary>Runs a chunk of Lua and returns what it returns. A Lua error comes back as a LuaException.</summary>
        public object[] DoString(string chunk, string chunkName = "chunk")
        {
            return Run(Encoding.UTF8.GetBytes(chunk), "@" + chunkName);
        }

        /// <summary>Runs a Lua file found in the search path (the .lua extension may be left out).</summary>
        public object[] DoFile(string fileName)
        {
            string path = FindFile(fileName);
            if (path == null) throw new LuaException("cannot open " + fileName + ": not found in the Lua search path");
            return Run(File.ReadAllBytes(path), "@" + path);
        }

        /// <summary>Finds a Lua file in the search path, or null.</summary>
        public string FindFile(string fileName)
        {
            if (File.Exists(fileName)) return Path.GetFullPath(fileName);
            string name = fileName.EndsWith(".lua", StringComparison.OrdinalIgnoreCase) ? fileName : fileName + ".lua";
            foreach (string dir in searchPaths)
            {
                string p = Path.Combine(dir, name);
                if (File.Exists(p)) return p;
            }
            return null;
        }

        object[] Run(byte[] code, string chunkName)
        {
            int top = lua.GetTop();
            if (lua.LoadBuffer(code, chunkName) != KStatus.OK)
            {
                string msg = lua.ToString(-1);
                lua.SetTop(top);
                throw new LuaException(msg);
            }
            int fn = lua.GetTop();
            return CallWith(l => l.PushCopy(fn), new object[0], () => lua.Remove(fn));
        }

        /// <summary>
        /// Calls the value that push puts on the main stack with args and returns the results; a
        /// Lua error becomes a LuaException.
        /// </summary>
        internal object[] CallWith(Action<KLua> push, object[] args, Action cleanup = null)
        {
            CheckAlive();
            KLua l = lua;
            int top = l.GetTop();
            try
            {
                l.CheckStack((args?.Length ?? 0) + 8);
                int bottom = l.GetTop();
                push(l);
                int n = 0;
                if (args != null)
                {
                    foreach (object a in args) { PushAny(l, a); n++; }
                }
                if (l.PCall(n, LUA_MULTRET, 0) != KStatus.OK) throw new LuaException(ErrorText(l, -1));
                int count = l.GetTop() - bottom;
                object[] results = new object[count];
                for (int i = 0; i < count; i++) results[i] = ToVar(l, bottom + 1 + i);
                return results;
            }
            finally
            {
                l.SetTop(top);
                cleanup?.Invoke();
            }
        }

        string ErrorText(KLua l, int idx)
        {
            object o = ToVar(l, idx);
            return o == null ? "(error object is nil)" : (o is double d ? d.ToString(System.Globalization.CultureInfo.InvariantCulture) : o.ToString());
        }

        /// <summary>The Lua function at a global path such as "Game.OnInitOK", or null.</summary>
        public LuaFunction GetFunction(string funcName, bool beLogMiss = true)
        {
            object v = GetPath(funcName);
            LuaFunction f = v as LuaFunction;
            if (f == null && beLogMiss) UnityEngine.Debug.LogWarning("Lua function " + funcName + " not exists");
            return f;
        }

        /// <summary>The Lua table at a global path, or null.</summary>
        public LuaTable GetTable(string tableName)
        {
            return GetPath(tableName) as LuaTable;
        }

        object GetPath(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            try
            {
                object[] r = CallWith(l => PushRef(l, getpathRef), new object[] { path });
                return r.Length > 0 ? r[0] : null;
            }
            catch (LuaException)
            {
                return null;
            }
        }

        /// <summary>Reads or writes a global path ("a.b.c"); a write creates missing tables on the way.</summary>
        public object this[string fullPath]
        {
            get { return GetPath(fullPath); }
            set { CallWith(l => PushRef(l, setpathRef), new object[] { fullPath, value }); }
        }

        /// <summary>A full garbage collection of the VM.</summary>
        public void Collect()
        {
            CheckAlive();
            lua.GarbageCollector(KeraLua.LuaGC.Collect, 0);
        }

        void CheckAlive()
        {
            if (disposed) throw new ObjectDisposedException("LuaState");
        }

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            foreach (LuaBaseRef r in new List<LuaBaseRef>(refs.Values)) r.Detach();
            refs.Clear();
            lua.Close();
            lock (states) states.Remove(L);
            objects.Clear();
            slotOf.Clear();
            delegates.Clear();
        }

        // ------------------------------------------------------------------ modules and classes

        /// <summary>Opens a module table inside the current one (null: the global table).</summary>
        public void BeginModule(string name)
        {
            CheckAlive();
            if (name == null)
            {
                lua.PushGlobalTable();
            }
            else
            {
                PushModule();
                lua.PushString(name);
                lua.RawGet(-2);
                if (lua.Type(-1) != KType.Table)
                {
                    lua.Pop(1);
                    lua.NewTable();
                    lua.PushString(name);
                    lua.PushCopy(-2);
                    lua.RawSet(-4);
                }
                lua.Remove(-2);
            }
            modules.Push(lua.Ref(KRegistry.Index));
        }

        public void EndModule()
        {
            if (modules.Count == 0) throw new LuaException("EndModule without BeginModule");
            lua.Unref(KRegistry.Index, modules.Pop());
        }

        void PushModule()
        {
            if (modules.Count == 0) lua.PushGlobalTable();
            else PushRef(lua, modules.Peek());
        }

        /// <summary>
        /// Starts the class table of t in the current module under t's name (or name), with
        /// baseType as the type where its lookups go on.
        /// </summary>
        public int BeginClass(Type t, Type baseType, string name = null)
        {
            CheckAlive();
            if (current != null) throw new LuaException("BeginClass(" + t + ") before EndClass of " + current.type);
            int r = NewClassTable(t.FullName.Replace('+', '.'));
            PushModule();
            lua.PushString(name ?? t.Name);
            PushRef(lua, r);
            lua.RawSet(-3);
            lua.Pop(1);
            current = new ClassInfo { type = t, baseType = baseType, tableRef = r };
            classes[t] = current;
            return r;
        }

        public void EndClass()
        {
            if (current == null) throw new LuaException("EndClass without BeginClass");
            current = null;
            LinkBases();
        }

        /// <summary>Starts the class table of an enum: its values are userdata compared by value.</summary>
        public int BeginEnum(Type t)
        {
            int r = BeginClass(t, typeof(Enum));
            RegFunction("__eq", ObjectEquals);
            RegFunction("__tostring", ToLua.op_ToString);
            return r;
        }

        public void EndEnum()
        {
            EndClass();
        }

        /// <summary>Puts a function (or a metamethod, for a "__" name) into the current class table.</summary>
        public void RegFunction(string name, LuaCSFunction func)
        {
            if (current == null) throw new LuaException("RegFunction(" + name + ") outside a class");
            PushRef(lua, current.tableRef);
            lua.PushString(name);
            PushWrapped(func);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        /// <summary>A property: get answers reads (self at 1), set answers writes (self at 1, value at 2); a null one refuses.</summary>
        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            if (current == null) throw new LuaException("RegVar(" + name + ") outside a class");
            int top = lua.GetTop();
            PushRef(lua, regVarRef);
            PushRef(lua, current.tableRef);
            lua.PushString(name);
            if (get != null) lua.PushCFunction(Guard(get)); else lua.PushNil();
            if (set != null) lua.PushCFunction(Guard(set)); else lua.PushNil();
            CallHelper(4, 0, top);
        }

        void InternalClass(Type t, string name, Type baseType)
        {
            int r = NewClassTable(name);
            current = new ClassInfo { type = t, baseType = baseType, tableRef = r };
            classes[t] = current;
        }

        void EndInternal()
        {
            current = null;
            LinkBases();
        }

        int NewClassTable(string name)
        {
            int top = lua.GetTop();
            lua.NewTable();
            int r = lua.Ref(KRegistry.Index);
            PushRef(lua, makeClassRef);
            PushRef(lua, r);
            lua.PushString(name);
            CallHelper(2, 0, top);
            return r;
        }

        void CallHelper(int nargs, int nresults, int top)
        {
            if (lua.PCall(nargs, nresults, 0) != KStatus.OK)
            {
                string msg = lua.ToString(-1);
                lua.SetTop(top);
                throw new LuaException(msg);
            }
        }

        KFunction Guard(LuaCSFunction f)
        {
            KFunction k = (IntPtr L) =>
            {
                try
                {
                    return f(L);
                }
                catch (Exception e)
                {
                    return LuaDLL.toluaL_exception(L, e);
                }
            };
            keepAlive.Add(k);
            return k;
        }

        void PushWrapped(LuaCSFunction f)
        {
            int top = lua.GetTop();
            PushRef(lua, wrapRef);
            lua.PushCFunction(Guard(f));
            CallHelper(1, 1, top);
        }

        // Links every class table to the table of the nearest registered ancestor of its base type.
        void LinkBases()
        {
            metaCache.Clear();
            foreach (ClassInfo c in classes.Values)
            {
                ClassInfo b = null;
                for (Type t = c.baseType; t != null && b == null; t = t.BaseType)
                {
                    if (t != c.type) classes.TryGetValue(t, out b);
                }
                if (b == null && c.type != typeof(object) && classes.TryGetValue(typeof(object), out ClassInfo o)) b = o;
                int top = lua.GetTop();
                PushRef(lua, setBaseRef);
                PushRef(lua, c.tableRef);
                if (b != null) PushRef(lua, b.tableRef); else lua.PushNil();
                CallHelper(2, 0, top);
            }
        }

        /// <summary>Registry reference of the class table whose metatable an object of type t gets.</summary>
        internal int MetaRefFor(Type t)
        {
            int r;
            if (metaCache.TryGetValue(t, out r)) return r;
            ClassInfo c = null;
            for (Type x = t; x != null && c == null; x = x.BaseType) classes.TryGetValue(x, out c);
            if (c == null) c = classes[typeof(object)];
            metaCache[t] = c.tableRef;
            return c.tableRef;
        }

        // ------------------------------------------------------------------ the object table

        internal void PushObject(KLua l, object o)
        {
            if (o == null) { l.PushNil(); return; }
            if (o is UnityEngine.Object uo && uo == null) { l.PushNil(); return; }
            if (o is Enum e) o = CanonicalEnum(e);
            l.CheckStack(4);
            int slot;
            PushRef(l, uboxRef);
            if (slotOf.TryGetValue(o, out slot))
            {
                if (l.RawGetInteger(-1, slot) == KType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(1);
            }
            else
            {
                if (freeSlots.Count > 0)
                {
                    slot = freeSlots.Pop();
                    objects[slot] = o;
                }
                else
                {
                    slot = objects.Count;
                    objects.Add(o);
                }
                slotOf[o] = slot;
            }
            IntPtr p = l.NewUserData(4);
            Marshal.WriteInt32(p, slot);
            PushRef(l, MetaRefFor(o.GetType()));
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, slot);
            l.Remove(-2);
        }

        object CanonicalEnum(Enum e)
        {
            var key = (e.GetType(), Convert.ToInt64(e));
            object box;
            if (!enumBoxes.TryGetValue(key, out box))
            {
                box = e;
                enumBoxes[key] = box;
            }
            return box;
        }

        /// <summary>The object of a userdata that this state made, or null for anything else.</summary>
        internal object GetObject(KLua l, int pos)
        {
            if (l.Type(pos) != KType.UserData) return null;
            pos = l.AbsIndex(pos);
            IntPtr p = l.ToUserData(pos);
            if (p == IntPtr.Zero) return null;
            int slot = Marshal.ReadInt32(p);
            if (slot < 0 || slot >= objects.Count || objects[slot] == null) return null;
            PushRef(l, uboxRef);
            l.RawGetInteger(-1, slot);
            bool mine = l.RawEqual(-1, pos);
            l.Pop(2);
            return mine ? objects[slot] : null;
        }

        // __gc of every userdata: frees its slot unless a newer userdata already stands for the object.
        static int Collect(IntPtr L)
        {
            try
            {
                KLua l = K(L);
                LuaState s = Get(L);
                if (l.Type(1) != KType.UserData) return 0;
                IntPtr p = l.ToUserData(1);
                if (p == IntPtr.Zero) return 0;
                int slot = Marshal.ReadInt32(p);
                if (slot < 0 || slot >= s.objects.Count || s.objects[slot] == null) return 0;
                PushRef(l, s.uboxRef);
                KType t = l.RawGetInteger(-1, slot);
                bool free = t == KType.Nil || l.RawEqual(-1, 1);
                l.Pop(1);
                if (free)
                {
                    l.PushNil();
                    l.RawSetInteger(-2, slot);
                    object o = s.objects[slot];
                    s.objects[slot] = null;
                    int cur;
                    if (s.slotOf.TryGetValue(o, out cur) && cur == slot) s.slotOf.Remove(o);
                    s.freeSlots.Push(slot);
                }
                l.Pop(1);
            }
            catch (Exception)
            {
            }
            return 0;
        }

        // ------------------------------------------------------------------ Lua values <-> C#

        internal static void PushString(KLua l, string s)
        {
            if (s == null) l.PushNil();
            else l.PushBuffer(Encoding.UTF8.GetBytes(s));
        }

        internal static string ReadString(KLua l, int pos)
        {
            byte[] b = l.ToBuffer(pos, false);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }

        /// <summary>Pushes any C# value as Lua sees it (see ToLua.Push).</summary>
        internal void PushAny(KLua l, object o)
        {
            switch (o)
            {
                case null: l.PushNil(); return;
                case string s: PushString(l, s); return;
                case bool b: l.PushBoolean(b); return;
                case double d: l.PushNumber(d); return;
                case float f: l.PushNumber(f); return;
                case int i: l.PushInteger(i); return;
                case LuaBaseRef r:
                    if (r.GetLuaState() != this) throw new LuaException("a Lua value of another LuaState");
                    PushRef(l, r.Reference);
                    return;
                case UnityEngine.Vector2 v2: PushFields(l, vector2Ref, "x", v2.x, "y", v2.y); return;
                case UnityEngine.Vector3 v3: PushFields(l, vector3Ref, "x", v3.x, "y", v3.y, "z", v3.z); return;
                case UnityEngine.Color c4: PushFields(l, colorRef, "r", c4.r, "g", c4.g, "b", c4.b, "a", c4.a); return;
                case UnityEngine.Color32 c32:
                    PushIntFields(l, color32Ref, "r", c32.r, "g", c32.g, "b", c32.b, "a", c32.a);
                    return;
                case UnityEngine.LayerMask lm: PushIntFields(l, layerMaskRef, "value", lm.value); return;
                default: PushObject(l, o); return;
            }
        }

        static void PushFields(KLua l, int metaRef, params object[] kv)
        {
            l.CheckStack(4);
            l.CreateTable(0, kv.Length / 2);
            for (int i = 0; i < kv.Length; i += 2)
            {
                l.PushString((string)kv[i]);
                l.PushNumber(Convert.ToDouble(kv[i + 1]));
                l.RawSet(-3);
            }
            PushRef(l, metaRef);
            l.SetMetaTable(-2);
        }

        static void PushIntFields(KLua l, int metaRef, params object[] kv)
        {
            l.CheckStack(4);
            l.CreateTable(0, kv.Length / 2);
            for (int i = 0; i < kv.Length; i += 2)
            {
                l.PushString((string)kv[i]);
                l.PushInteger(Convert.ToInt64(kv[i + 1]));
                l.RawSet(-3);
            }
            PushRef(l, metaRef);
            l.SetMetaTable(-2);
        }

        internal enum ValueKind { None, Vector2, Vector3, Color, Color32, LayerMask }

        /// <summary>Which of the Lua value types the table at pos is (by its metatable).</summary>
        internal ValueKind KindOf(KLua l, int pos)
        {
            if (l.Type(pos) != KType.Table) return ValueKind.None;
            if (!l.GetMetaTable(pos)) return ValueKind.None;
            ValueKind k = ValueKind.None;
            int[] refsOf = { vector2Ref, vector3Ref, colorRef, color32Ref, layerMaskRef };
            for (int i = 0; i < refsOf.Length && k == ValueKind.None; i++)
            {
                PushRef(l, refsOf[i]);
                if (l.RawEqual(-1, -2)) k = (ValueKind)(i + 1);
                l.Pop(1);
            }
            l.Pop(1);
            return k;
        }

        internal static double NumberField(KLua l, int pos, string name, double dflt)
        {
            pos = l.AbsIndex(pos);
            l.PushString(name);
            l.RawGet(pos);
            double d = l.Type(-1) == KType.Number ? l.ToNumber(-1) : dflt;
            l.Pop(1);
            return d;
        }

        internal object TableValue(KLua l, int pos, ValueKind k)
        {
            switch (k)
            {
                case ValueKind.Vector2: return ReadVector2(l, pos);
                case ValueKind.Vector3: return ReadVector3(l, pos);
                case ValueKind.Color: return ReadColor(l, pos);
                case ValueKind.Color32: return ReadColor32(l, pos);
                case ValueKind.LayerMask: return ReadLayerMask(l, pos);
            }
            return null;
        }

        internal static UnityEngine.Vector2 ReadVector2(KLua l, int pos)
        {
            return new UnityEngine.Vector2((float)NumberField(l, pos, "x", 0), (float)NumberField(l, pos, "y", 0));
        }

        internal static UnityEngine.Vector3 ReadVector3(KLua l, int pos)
        {
            return new UnityEngine.Vector3((float)NumberField(l, pos, "x", 0), (float)NumberField(l, pos, "y", 0), (float)NumberField(l, pos, "z", 0));
        }

        internal static UnityEngine.Color ReadColor(KLua l, int pos)
        {
            return new UnityEngine.Color((float)NumberField(l, pos, "r", 0), (float)NumberField(l, pos, "g", 0),
                (float)NumberField(l, pos, "b", 0), (float)NumberField(l, pos, "a", 1));
        }

        internal static UnityEngine.Color32 ReadColor32(KLua l, int pos)
        {
            return new UnityEngine.Color32(ToByte(NumberField(l, pos, "r", 0)), ToByte(NumberField(l, pos, "g", 0)),
                ToByte(NumberField(l, pos, "b", 0)), ToByte(NumberField(l, pos, "a", 255)));
        }

        static byte ToByte(double d)
        {
            return (byte)Math.Max(0, Math.Min(255, (long)d));
        }

        internal static UnityEngine.LayerMask ReadLayerMask(KLua l, int pos)
        {
            UnityEngine.LayerMask m = (int)NumberField(l, pos, "value", 0);
            return m;
        }

        /// <summary>The C# value of any Lua value: numbers as double, tables of the value types as those structs.</summary>
        internal object ToVar(KLua l, int pos)
        {
            switch (l.Type(pos))
            {
                case KType.Boolean: return l.ToBoolean(pos);
                case KType.Number: return l.ToNumber(pos);
                case KType.String: return ReadString(l, pos);
                case KType.UserData: return GetObject(l, pos);
                case KType.Table:
                    {
                        ValueKind k = KindOf(l, pos);
                        if (k != ValueKind.None) return TableValue(l, pos, k);
                        return GetRef(l, pos, false);
                    }
                case KType.Function: return GetRef(l, pos, true);
                default: return null;
            }
        }

        /// <summary>The one LuaFunction or LuaTable that stands for the Lua value at pos.</summary>
        internal LuaBaseRef GetRef(KLua l, int pos, bool function)
        {
            pos = l.AbsIndex(pos);
            l.CheckStack(4);
            PushRef(l, refmapRef);
            l.PushCopy(pos);
            l.RawGet(-2);
            if (l.Type(-1) == KType.Number)
            {
                int existing = (int)l.ToInteger(-1);
                l.Pop(2);
                return refs[existing];
            }
            l.Pop(1);
            l.PushCopy(pos);
            int r0 = l.Ref(KRegistry.Index);
            l.PushCopy(pos);
            l.PushInteger(r0);
            l.RawSet(-3);
            l.Pop(1);
            LuaBaseRef made = function ? (LuaBaseRef)new LuaFunction(r0, this) : new LuaTable(r0, this);
            refs[r0] = made;
            return made;
        }

        /// <summary>Converts a C# value (as ToVar gives them) to type t, as a bound call's argument or result needs.</summary>
        internal static object ConvertTo(object v, Type t)
        {
            if (v == null)
            {
                if (t.IsValueType) return Activator.CreateInstance(t);
                return null;
            }
            if (t == typeof(object) || t.IsInstanceOfType(v)) return v;
            if (v is double d)
            {
                if (t.IsEnum) return Enum.ToObject(t, (long)d);
                if (t == typeof(float)) return (float)d;
                if (t == typeof(int)) return (int)d;
            }
            throw new LuaException("cannot convert " + Describe(v) + " to " + t.FullName);
        }

        internal static string Describe(object v)
        {
            if (v == null) return "nil";
            if (v is double) return "number";
            if (v is string) return "string";
            if (v is bool) return "boolean";
            if (v is LuaFunction) return "function";
            if (v is LuaTable) return "table";
            return v.GetType().FullName;
        }

        // ------------------------------------------------------------------ runtime metamethods

        // __eq of the runtime's classes: Unity's == for engine objects, Equals otherwise.
        static int ObjectEquals(IntPtr L)
        {
            object a = ToLua.ToObject(L, 1);
            object b = ToLua.ToObject(L, 2);
            bool eq;
            if (a is UnityEngine.Object ua && b is UnityEngine.Object ub) eq = ua == ub;
            else eq = a == null ? b == null : a.Equals(b);
            LuaDLL.lua_pushboolean(L, eq);
            return 1;
        }

        // __call of a delegate: its arguments converted to the delegate's parameter types.
        static int DelegateCall(IntPtr L)
        {
            KLua l = K(L);
            LuaState s = Get(L);
            Delegate d = s.GetObject(l, 1) as Delegate;
            if (d == null) throw new LuaException("attempt to call a nil delegate");
            var ps = d.GetType().GetMethod("Invoke").GetParameters();
            int n = l.GetTop() - 1;
            if (n != ps.Length) throw new LuaException("delegate " + d.GetType().FullName + " takes " + ps.Length + " arguments, got " + n);
            object[] args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                args[i] = ConvertTo(s.ToVar(l, i + 2), ps[i].ParameterType);
            }
            object r;
            try
            {
                r = d.DynamicInvoke(args);
            }
            catch (System.Reflection.TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (d.GetType().GetMethod("Invoke").ReturnType == typeof(void)) return 0;
            s.PushAny(l, r);
            return 1;
        }

        static int EventAdd(IntPtr L)
        {
            return EventOpFn(L, EventOp.Add);
        }

        static int EventSub(IntPtr L)
        {
            return EventOpFn(L, EventOp.Sub);
        }

        // ev + f / ev - f: a new EventObject asking the event setter to add or remove f.
        static int EventOpFn(IntPtr L, EventOp op)
        {
            KLua l = K(L);
            LuaState s = Get(L);
            int evPos = 1, fPos = 2;
            EventObject ev = s.GetObject(l, 1) as EventObject;
            if (ev == null)
            {
                ev = s.GetObject(l, 2) as EventObject;
                evPos = 2;
                fPos = 1;
            }
            if (ev == null) throw new LuaException("event operand expected");
            object h = s.ToVar(l, fPos);
            Delegate d;
            if (h is LuaFunction f) d = DelegateFactory.Create(ev.type, f, null);
            else if (h is Delegate hd && ev.type.IsInstanceOfType(hd)) d = hd;
            else throw new LuaException("the handler of an event of " + ev.type.FullName + " must be a function or a delegate of that type, got " + Describe(h));
            ToLua.Push(L, new EventObject(ev.type) { op = op, func = d });
            return 1;
        }
    }
}
