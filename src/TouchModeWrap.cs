/*
 * Exposes the TouchMode enum to Lua as a read-only table holding On and Off plus an IntToEnum
 * converter, and installs the type-check and push hooks that generic ToLua code uses for
 * TouchMode.
 */
using System;
using LuaInterface;

public class TouchModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(TouchMode));
		L.RegVar("On", new LuaCSFunction(TouchModeWrap.get_On), null);
		L.RegVar("Off", new LuaCSFunction(TouchModeWrap.get_Off), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(TouchModeWrap.IntToEnum));
		L.EndEnum();
		TypeTraits<TouchMode>.Check = new Func<IntPtr, int, bool>(TouchModeWrap.CheckType);
		StackTraits<TouchMode>.Push = new Action<IntPtr, TouchMode>(TouchModeWrap.Push);
	}

	private static void Push(IntPtr L, TouchMode arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(TouchMode), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_On(IntPtr L)
	{
		ToLua.Push(L, TouchMode.On);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Off(IntPtr L)
	{
		ToLua.Push(L, TouchMode.Off);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a non-number and the int cast truncates, so 1.9 becomes 1. No
		// check limits the result to On or Off.
		TouchMode arg = (TouchMode)((int)LuaDLL.lua_tonumber(L, 1));
		ToLua.Push(L, arg);
		return 1;
	}
}
