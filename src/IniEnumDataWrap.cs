/*
 * Exposes the plain C# class IniEnumData to Lua. Register adds a zero-argument constructor under
 * New, the Load, LoadFromLua, Destroy and GetValue methods, tostring, and a readable and writable
 * m_cfgName string. Each callback checks its arguments, calls the object, pushes a boolean or
 * string result where the method returns one, and reports exceptions as Lua errors.
 */
using System;
using LuaInterface;

public class IniEnumDataWrap
{
    public static void Register(LuaState L)
    {
        // The base type is System.Object, so Lua sees a plain class rather than a Unity component.
        L.BeginClass(typeof(IniEnumData), typeof(System.Object), null);
        L.RegFunction("Load", Load);
        L.RegFunction("LoadFromLua", LoadFromLua);
        L.RegFunction("Destroy", Destroy);
        L.RegFunction("GetValue", GetValue);
        // Lua creates instances through IniEnumData.New, which is routed to _CreateIniEnumData.
        L.RegFunction("New", _CreateIniEnumData);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.RegVar("m_cfgName", get_m_cfgName, set_m_cfgName);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateIniEnumData(IntPtr L)
    {
        try
        {
            // lua_gettop gives the number of arguments passed. Only the empty call is accepted, so
            // New() creates an object and New(1) is rejected.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                IniEnumData obj = new IniEnumData();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                // Any argument count other than zero raises a Lua error with this message.
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: IniEnumData.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Load(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            IniEnumData obj = (IniEnumData)ToLua.CheckObject<IniEnumData>(L, 1);
            bool o = obj.Load();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LoadFromLua(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            IniEnumData obj = (IniEnumData)ToLua.CheckObject<IniEnumData>(L, 1);
            // LoadFromLua takes a TextAsset in slot 2, and the load's success is returned to Lua
            // as a boolean.
            UnityEngine.TextAsset arg0 = (UnityEngine.TextAsset)ToLua.CheckObject<UnityEngine.TextAsset>(L, 2);
            bool o = obj.LoadFromLua(arg0);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Destroy(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            IniEnumData obj = (IniEnumData)ToLua.CheckObject<IniEnumData>(L, 1);
            obj.Destroy();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetValue(IntPtr L)
    {
        try
        {
            // Four slots are expected: the object plus three strings, each required by
            // CheckString. The string result is pushed back as the single return value.
            ToLua.CheckArgsCount(L, 4);
            IniEnumData obj = (IniEnumData)ToLua.CheckObject<IniEnumData>(L, 1);
            System.String arg0 = ToLua.CheckString(L, 2);
            System.String arg1 = ToLua.CheckString(L, 3);
            System.String arg2 = ToLua.CheckString(L, 4);
            System.String o = obj.GetValue(arg0, arg1, arg2);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_cfgName(IntPtr L)
    {
        object o = null; 

        try
        {
            o = ToLua.ToObject(L, 1);
            IniEnumData obj = (IniEnumData)o;
            System.String ret = obj.m_cfgName;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            // A failure while reading, such as a nil receiver, is reported with a message naming
            // m_cfgName.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_cfgName on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_cfgName(IntPtr L)
    {
        object o = null; 

        try
        {
            o = ToLua.ToObject(L, 1);
            IniEnumData obj = (IniEnumData)o;
            // CheckString requires a string in slot 2 before the field is assigned.
            System.String arg0 = ToLua.CheckString(L, 2);
            obj.m_cfgName = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_cfgName on a nil value");
        }
    }
}
