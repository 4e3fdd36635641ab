/// <summary>
/// Exposes GrayGroup to Lua. It registers a static SetGray that takes a GameObject and a flag, a
/// write-only Gray property, and the usual equality and tostring metamethods. Each callback checks
/// its stack arguments, calls the C# member, and turns any exception into a Lua error.
/// </summary>
public class GrayGroupWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(GrayGroup), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetGray", new LuaInterface.LuaCSFunction(SetGray));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// The getter is null, so Lua can assign Gray but has no getter to read it.
		L.RegVar("Gray", null, new LuaInterface.LuaCSFunction(set_Gray));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetGray(System.IntPtr L)
	{
		try
		{
			// SetGray is static and takes no component instance. Lua calls it with dot syntax,
			// passing the GameObject in slot 1 and a boolean in slot 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			GrayGroup.SetGray(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed object compares equal to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Gray(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GrayGroup obj = (GrayGroup)o;
			// luaL_checkboolean requires a real boolean in slot 2 before the property is assigned.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.Gray = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Gray on a nil value");
		}
	}
}
