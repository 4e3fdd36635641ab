/// <summary>
/// Makes the FoldableMenu MonoBehaviour usable from Lua through three methods, the == and tostring
/// metamethods, and five read-write members. Init is the one entry that takes Lua functions: four
/// LuaFunction references are read from the stack and handed to the menu's Init in one call.
/// Getters and setters read the menu from stack slot 1, and setters take the new value from slot 2.
/// Every callback catches .NET exceptions and turns them into Lua errors, naming the member for
/// property access.
/// </summary>
public class FoldableMenuWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FoldableMenu), typeof(UnityEngine.MonoBehaviour), null);
		// Names are registered exactly as written, so Lua calls menu:test(str) in lowercase.
		L.RegFunction("test", new LuaInterface.LuaCSFunction(FoldableMenuWrap.test));
		L.RegFunction("SetDefaultOpenIndex", new LuaInterface.LuaCSFunction(FoldableMenuWrap.SetDefaultOpenIndex));
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(FoldableMenuWrap.Init));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(FoldableMenuWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("content", new LuaInterface.LuaCSFunction(FoldableMenuWrap.get_content), new LuaInterface.LuaCSFunction(FoldableMenuWrap.set_content));
		L.RegVar("parentAndChildCountStr", new LuaInterface.LuaCSFunction(FoldableMenuWrap.get_parentAndChildCountStr), new LuaInterface.LuaCSFunction(FoldableMenuWrap.set_parentAndChildCountStr));
		L.RegVar("isSingleOpen", new LuaInterface.LuaCSFunction(FoldableMenuWrap.get_isSingleOpen), new LuaInterface.LuaCSFunction(FoldableMenuWrap.set_isSingleOpen));
		L.RegVar("parentRect", new LuaInterface.LuaCSFunction(FoldableMenuWrap.get_parentRect), new LuaInterface.LuaCSFunction(FoldableMenuWrap.set_parentRect));
		L.RegVar("childRect", new LuaInterface.LuaCSFunction(FoldableMenuWrap.get_childRect), new LuaInterface.LuaCSFunction(FoldableMenuWrap.set_childRect));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int test(System.IntPtr L)
	{
		int result;
		try
		{
			// Two arguments are required: the menu and a string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FoldableMenu foldableMenu = (FoldableMenu)LuaInterface.ToLua.CheckObject<FoldableMenu>(L, 1);
			string text = LuaInterface.ToLua.CheckString(L, 2);
			foldableMenu.test(text);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetDefaultOpenIndex(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FoldableMenu foldableMenu = (FoldableMenu)LuaInterface.ToLua.CheckObject<FoldableMenu>(L, 1);
			// luaL_checknumber returns a double and the int cast truncates toward zero, so 2.9
			// becomes 2 and -1.5 becomes -1.
			int index = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			foldableMenu.SetDefaultOpenIndex(index);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Init(System.IntPtr L)
	{
		int result;
		try
		{
			// All five arguments are required. Slots 2 to 5 are read in order with
			// CheckLuaFunction, and the menu's Init runs only after all four are read, so a bad
			// argument raises a Lua error before the menu is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			FoldableMenu foldableMenu = (FoldableMenu)LuaInterface.ToLua.CheckObject<FoldableMenu>(L, 1);
			LuaInterface.LuaFunction onParentCreate = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			LuaInterface.LuaFunction onChildCreate = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			LuaInterface.LuaFunction onParentClick = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			LuaInterface.LuaFunction onChildClick = LuaInterface.ToLua.CheckLuaFunction(L, 5);
			foldableMenu.Init(onParentCreate, onChildCreate, onParentClick, onChildClick);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == makes a destroyed menu equal to null; a non-UnityEngine.Object
			// operand fails the cast and becomes a Lua error.
			bool b = x == y;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_content(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// With a nil receiver the cast gives null and the field read throws, which the catch
			// reports with the nil-index message.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectTransform push = ((FoldableMenu)obj).content;
			// PushSealed fits because RectTransform is a sealed class, so the field's static type
			// is its runtime type; parentRect and childRect are pushed the same way.
			LuaInterface.ToLua.PushSealed<UnityEngine.RectTransform>(L, push);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index content on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_parentAndChildCountStr(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			string parentAndChildCountStr = ((FoldableMenu)obj).parentAndChildCountStr;
			// The string field is returned to Lua as a Lua string.
			LuaInterface.LuaDLL.lua_pushstring(L, parentAndChildCountStr);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index parentAndChildCountStr on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isSingleOpen(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			bool isSingleOpen = ((FoldableMenu)obj).isSingleOpen;
			// Pushed as a Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, isSingleOpen);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index isSingleOpen on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_parentRect(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectTransform parentRect = ((FoldableMenu)obj).parentRect;
			LuaInterface.ToLua.PushSealed<UnityEngine.RectTransform>(L, parentRect);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index parentRect on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_childRect(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.RectTransform childRect = ((FoldableMenu)obj).childRect;
			LuaInterface.ToLua.PushSealed<UnityEngine.RectTransform>(L, childRect);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index childRect on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_content(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// Setters cast the receiver first, so a wrong receiver fails before slot 2 is read.
			FoldableMenu foldableMenu = (FoldableMenu)obj;
			// CheckObject with typeof(RectTransform) type-checks slot 2; the parentRect and
			// childRect setters use the same check.
			UnityEngine.RectTransform content = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			foldableMenu.content = content;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index content on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_parentAndChildCountStr(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FoldableMenu foldableMenu = (FoldableMenu)obj;
			// CheckString reads slot 2 as a string, raising a Lua error for values it cannot
			// accept.
			string parentAndChildCountStr = LuaInterface.ToLua.CheckString(L, 2);
			foldableMenu.parentAndChildCountStr = parentAndChildCountStr;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index parentAndChildCountStr on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isSingleOpen(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FoldableMenu foldableMenu = (FoldableMenu)obj;
			// luaL_checkboolean reads slot 2 as a Lua boolean.
			bool isSingleOpen = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			foldableMenu.isSingleOpen = isSingleOpen;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index isSingleOpen on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_parentRect(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FoldableMenu foldableMenu = (FoldableMenu)obj;
			UnityEngine.RectTransform parentRect = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			foldableMenu.parentRect = parentRect;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index parentRect on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_childRect(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FoldableMenu foldableMenu = (FoldableMenu)obj;
			UnityEngine.RectTransform childRect = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			foldableMenu.childRect = childRect;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index childRect on a nil value");
		}
		return result;
	}
}
