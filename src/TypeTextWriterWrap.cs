/*
 * Exposes TypeTextWriter components to Lua. Register declares the class under MonoBehaviour and
 * binds StartEffect, OnFinish, equality, tostring, and the fSpeed and onFinish fields. Method
 * callbacks check the argument count and the instance type, then call through. Field callbacks
 * read the instance from stack index 1 and any new value from index 2. Each callback returns the
 * count of values it pushed, and caught exceptions become Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;

public class TypeTextWriterWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TypeTextWriter), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("StartEffect", new LuaCSFunction(TypeTextWriterWrap.StartEffect));
		// Lua names are case-sensitive, so OnFinish binds the method while onFinish below binds
		// the Action field; scripts must use the exact case to reach one or the other.
		L.RegFunction("OnFinish", new LuaCSFunction(TypeTextWriterWrap.OnFinish));
		L.RegFunction("__eq", new LuaCSFunction(TypeTextWriterWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("fSpeed", new LuaCSFunction(TypeTextWriterWrap.get_fSpeed), new LuaCSFunction(TypeTextWriterWrap.set_fSpeed));
		L.RegVar("onFinish", new LuaCSFunction(TypeTextWriterWrap.get_onFinish), new LuaCSFunction(TypeTextWriterWrap.set_onFinish));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int StartEffect(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the instance, so scripts call writer:StartEffect(text) with one
			// string argument.
			ToLua.CheckArgsCount(L, 2);
			TypeTextWriter typeTextWriter = (TypeTextWriter)ToLua.CheckObject<TypeTextWriter>(L, 1);
			// CheckString validates index 2 before StartEffect is called, so a failed check leaves
			// the writer untouched.
			string text = ToLua.CheckString(L, 2);
			typeTextWriter.StartEffect(text);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int OnFinish(IntPtr L)
	{
		int result;
		try
		{
			// Called as writer:OnFinish() with no other arguments; the count of 1 is the instance
			// alone.
			ToLua.CheckArgsCount(L, 1);
			TypeTextWriter typeTextWriter = (TypeTextWriter)ToLua.CheckObject<TypeTextWriter>(L, 1);
			typeTextWriter.OnFinish();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Uses the same UnityEngine.Object equality as the other wrappers, so a destroyed writer
	/// compares equal to nil.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool equal = left == right;
			LuaDLL.lua_pushboolean(L, equal);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_fSpeed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float fSpeed = ((TypeTextWriter)obj).fSpeed;
			LuaDLL.lua_pushnumber(L, fSpeed);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fSpeed on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_onFinish(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Returns whatever Action is currently stored, including one assigned from Lua through
			// set_onFinish.
			Action onFinish = ((TypeTextWriter)obj).onFinish;
			ToLua.Push(L, onFinish);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onFinish on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_fSpeed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TypeTextWriter typeTextWriter = (TypeTextWriter)obj;
			// fSpeed arrives as a Lua double and is narrowed to float before assignment.
			float fSpeed = (float)LuaDLL.luaL_checknumber(L, 2);
			typeTextWriter.fSpeed = fSpeed;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index fSpeed on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_onFinish(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TypeTextWriter typeTextWriter = (TypeTextWriter)obj;
			// CheckDelegate<Action> converts the Lua value at index 2 into an Action, so a Lua
			// function can be stored here and later invoked from C#.
			Action onFinish = (Action)ToLua.CheckDelegate<Action>(L, 2);
			typeTextWriter.onFinish = onFinish;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onFinish on a nil value");
		}
		return result;
	}
}
