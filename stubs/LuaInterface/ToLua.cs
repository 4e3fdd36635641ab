// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: reading, checking and pushing values for the wraps.
using System;
using System.Linq;
using KLua = KeraLua.Lua;
using KType = KeraLua.LuaType;

namespace LuaInterface
{
    /// <summary>
    /// The value traffic of the wraps. Check* calls throw a LuaException whose message the wrap's
    /// catch (LuaDLL.toluaL_exception) raises as a Lua error; To* calls do not check.
    /// What goes to Lua: null (and a destroyed engine object) as nil; strings, booleans and numbers
    /// as Lua values; Vector2, Vector3, Color, Color32 and LayerMask as tables with the metatable
    /// of the same name; LuaFunction and LuaTable as the values they hold; enums, delegates and
    /// every other object as userdata (one per object) with the metatable of the nearest
    /// registered class of its type.
    /// </summary>
    public static class ToLua
    {
        static KLua K(IntPtr L)
        {
            return LuaState.K(L);
        }

        /// <summary>Raises a Lua error unless exactly count values were passed (self included).</summary>
        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = K(L).GetTop();
            if (n != count)
                throw new LuaException("wrong number of arguments: " + count + " expected, got " + n);
        }

        /// <summary>The object of the userdata at stackPos; null for nil or any other Lua value.</summary>
        public static object ToObject(IntPtr L, int stackPos)
        {
            return LuaState.Get(L).GetObject(K(L), stackPos);
        }

        /// <summary>The value at stackPos as C# sees it: number (double), string, bool, object, struct, LuaFunction or LuaTable.</summary>
        public static object ToVarObject(IntPtr L, int stackPos)
        {
            return LuaState.Get(L).ToVar(K(L), stackPos);
        }

        public static object CheckObject<T>(IntPtr L, int stackPos)
        {
            return CheckObject(L, stackPos, typeof(T));
        }

        /// <summary>
        /// The value at stackPos as a type: an object of that type (or derived), nil for a class
        /// type, a number for an enum. Anything else is a Lua error.
        /// </summary>
        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            KLua l = K(L);
            LuaState s = LuaState.Get(L);
            KType lt = l.Type(stackPos);
            if (lt == KType.None || lt == KType.Nil)
            {
                if (type.IsValueType)
                    throw ArgError(stackPos, type, lt == KType.None ? "no value" : "nil");
                return null;
            }
            object v = s.ToVar(l, stackPos);
            if (lt == KType.UserData)
            {
                if (v != null && type.IsInstanceOfType(v)) return v;
                throw ArgError(stackPos, type, v == null ? "userdata" : TypeName(v.GetType()));
            }
            if (type.IsEnum && !(v is double))
                throw ArgError(stackPos, type, l.TypeName(lt));
            try
            {
                return LuaState.ConvertTo(v, type);
            }
            catch (LuaException)
            {
                throw ArgError(stackPos, type, v is LuaTable || v is LuaFunction ? l.TypeName(lt) : LuaState.Describe(v));
            }
        }

        /// <summary>Whether CheckObject(L, pos, type) would succeed.</summary>
        public static bool IsType(IntPtr L, int pos, Type type)
        {
            try
            {
                CheckObject(L, pos, type);
                return true;
            }
            catch (LuaException)
            {
                return false;
            }
        }

        /// <summary>A Lua string; anything else (numbers and nil included) is a Lua error.</summary>
        public static string CheckString(IntPtr L, int stackPos)
        {
            KLua l = K(L);
            if (l.Type(stackPos) != KType.String) throw ArgError(stackPos, "string", l.TypeName(l.Type(stackPos)));
            return LuaState.ReadString(l, stackPos);
        }

        /// <summary>A Lua function as a LuaFunction (the same object each time for the same function); nil gives null.</summary>
        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            KLua l = K(L);
            KType t = l.Type(stackPos);
            if (t == KType.Nil) return null;
            if (t != KType.Function) throw ArgError(stackPos, "function", l.TypeName(t));
            return (LuaFunction)LuaState.Get(L).GetRef(l, stackPos, true);
        }

        /// <summary>A Lua table as a LuaTable; nil gives null.</summary>
        public static LuaTable CheckLuaTable(IntPtr L, int stackPos)
        {
            KLua l = K(L);
            KType t = l.Type(stackPos);
            if (t == KType.Nil) return null;
            if (t != KType.Table) throw ArgError(stackPos, "table", l.TypeName(t));
            return (LuaTable)LuaState.Get(L).GetRef(l, stackPos, false);
        }

        /// <summary>A delegate of type T: a Lua function made into one, a T already, or nil (null).</summary>
        public static T CheckDelegate<T>(IntPtr L, int stackPos) where T : Delegate
        {
            KLua l = K(L);
            KType t = l.Type(stackPos);
            if (t == KType.Nil) return null;
            LuaState s = LuaState.Get(L);
            if (t == KType.Function)
                return (T)DelegateFactory.Create(typeof(T), (LuaFunction)s.GetRef(l, stackPos, true), null);
            object o = s.GetObject(l, stackPos);
            if (o is T d) return d;
            throw ArgError(stackPos, typeof(T), o != null ? TypeName(o.GetType()) : l.TypeName(t));
        }

        /// <summary>A Lua array of T objects made into a new array; nil gives null.</summary>
        public static T[] CheckObjectArray<T>(IntPtr L, int stackPos)
        {
            return CheckArray<T>(L, stackPos);
        }

        /// <summary>A Lua array of numbers converted to T (truncated toward zero); nil gives null.</summary>
        public static T[] CheckNumberArray<T>(IntPtr L, int stackPos)
        {
            return CheckArray<T>(L, stackPos, true);
        }

        /// <summary>A Lua array of T values (Vector2 tables ...) made into a new array; nil gives null.</summary>
        public static T[] CheckStructArray<T>(IntPtr L, int stackPos) where T : struct
        {
            return CheckArray<T>(L, stackPos);
        }

        static T[] CheckArray<T>(IntPtr L, int stackPos, bool numbers = false)
        {
            KLua l = K(L);
            LuaState s = LuaState.Get(L);
            KType t = l.Type(stackPos);
            if (t == KType.Nil) return null;
            if (t != KType.Table || s.KindOf(l, stackPos) != LuaState.ValueKind.None)
                throw ArgError(stackPos, typeof(T[]), l.TypeName(t));
            int pos = l.AbsIndex(stackPos);
            int n = (int)l.RawLen(pos);
            T[] result = new T[n];
            for (int i = 0; i < n; i++)
            {
                KType et = l.RawGetInteger(pos, i + 1);
                try
                {
                    if (numbers && et != KType.Number) throw new LuaException("not a number");
                    object v = s.ToVar(l, -1);
                    if (v == null && typeof(T).IsValueType) throw new LuaException("nil");
                    result[i] = (T)LuaState.ConvertTo(v, typeof(T));
                }
                catch (Exception e) when (e is LuaException || e is InvalidCastException)
                {
                    throw new LuaException("bad argument #" + stackPos + " (array of " + TypeName(typeof(T)) +
                        " expected, element " + (i + 1) + " is " + l.TypeName(et) + ")");
                }
                finally
                {
                    l.Pop(1);
                }
            }
            return result;
        }

        /// <summary>A Vector2 from a table's x and y; not checked, anything else gives zero.</summary>
        public static UnityEngine.Vector2 ToVector2(IntPtr L, int stackPos)
        {
            KLua l = K(L);
            if (l.Type(stackPos) == KType.Table) return LuaState.ReadVector2(l, stackPos);
            return default(UnityEngine.Vector2);
        }

        /// <summary>A Vector3 from a table's x, y and z; not checked, anything else gives zero.</summary>
        public static UnityEngine.Vector3 ToVector3(IntPtr L, int stackPos)
        {
            KLua l = K(L);
            if (l.Type(stackPos) == KType.Table) return LuaState.ReadVector3(l, stackPos);
            return default(UnityEngine.Vector3);
        }

        /// <summary>A Color from a table's r, g, b and a (a missing a is 1); not checked, anything else gives clear black.</summary>
        public static UnityEngine.Color ToColor(IntPtr L, int stackPos)
        {
            KLua l = K(L);
            if (l.Type(stackPos) == KType.Table) return LuaState.ReadColor(l, stackPos);
            return default(UnityEngine.Color);
        }

        /// <summary>A LayerMask from a number or a LayerMask table's value; not checked, anything else gives 0.</summary>
        public static UnityEngine.LayerMask ToLayerMask(IntPtr L, int stackPos)
        {
            KLua l = K(L);
            KType t = l.Type(stackPos);
            UnityEngine.LayerMask m = 0;
            if (t == KType.Number) m = (int)l.ToNumber(stackPos);
            else if (t == KType.Table) m = LuaState.ReadLayerMask(l, stackPos);
            return m;
        }

        public static void Push(IntPtr L, object obj)
        {
            LuaState.Get(L).PushAny(K(L), obj);
        }

        /// <summary>Pushes an object of a sealed type (the same as Push here).</summary>
        public static void PushSealed<T>(IntPtr L, T obj)
        {
            LuaState.Get(L).PushAny(K(L), obj);
        }

        /// <summary>Pushes an object as userdata (nil for null or a destroyed engine object).</summary>
        public static void PushObject(IntPtr L, object obj)
        {
            LuaState.Get(L).PushObject(K(L), obj);
        }

        public static void PushValue<T>(IntPtr L, T value) where T : struct
        {
            LuaState.Get(L).PushAny(K(L), value);
        }

        public static void PushLayerMask(IntPtr L, UnityEngine.LayerMask mask)
        {
            LuaState.Get(L).PushAny(K(L), mask);
        }

        /// <summary>__tostring: the object's ToString().</summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            try
            {
                KLua l = K(L);
                object o = ToObject(L, 1);
                string s = o != null ? o.ToString() : l.TypeName(l.Type(1));
                LuaState.PushString(l, s ?? "");
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        internal static LuaException ArgError(int pos, Type expected, string got)
        {
            return ArgError(pos, TypeName(expected), got);
        }

        internal static LuaException ArgError(int pos, string expected, string got)
        {
            return new LuaException("bad argument #" + pos + " (" + expected + " expected, got " + got + ")");
        }

        /// <summary>A readable C# type name: namespace, nested types with dots, generic arguments in angle brackets.</summary>
        public static string TypeName(Type t)
        {
            if (t.IsArray) return TypeName(t.GetElementType()) + "[]";
            string name = t.IsNested ? TypeName(t.DeclaringType) + "." + t.Name : (string.IsNullOrEmpty(t.Namespace) ? t.Name : t.Namespace + "." + t.Name);
            if (t.IsGenericType)
            {
                int tick = name.IndexOf('`');
                if (tick >= 0) name = name.Substring(0, tick);
                name += "<" + string.Join(", ", t.GetGenericArguments().Select(TypeName)) + ">";
            }
            return name;
        }
    }
}
