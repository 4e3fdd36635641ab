/*
 * Exposes the GuideEventFilter graphic to Lua. Register declares it with UnityEngine.UI.Graphic as
 * its base type and attaches instance methods: marking the graphic dirty, toggling raycast
 * validity, setting an event target GameObject or a Lua handler, keeping an ignore list of
 * GameObjects, forwarding clicks, and testing a raycast location. It also adds the __eq and
 * __tostring metamethods. Each callback checks the argument count and types, calls the component,
 * pushes a boolean where the method returns one, and turns exceptions into Lua errors.
 */
using UnityEngine.UI;

public class GuideEventFilterWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(GuideEventFilter), typeof(UnityEngine.UI.Graphic), null);
		// These two callbacks take only the component and forward to the Graphic dirty-flag
		// methods, so they check for exactly one argument.
		L.RegFunction("SetMaterialDirty", new LuaInterface.LuaCSFunction(SetMaterialDirty));
		L.RegFunction("SetVerticesDirty", new LuaInterface.LuaCSFunction(SetVerticesDirty));
		L.RegFunction("SetRaycastLocationValid", new LuaInterface.LuaCSFunction(SetRaycastLocationValid));
		L.RegFunction("SetEventTarget", new LuaInterface.LuaCSFunction(SetEventTarget));
		L.RegFunction("SetEventTargetHandler", new LuaInterface.LuaCSFunction(SetEventTargetHandler));
		L.RegFunction("AddIgnoreGameObject", new LuaInterface.LuaCSFunction(AddIgnoreGameObject));
		L.RegFunction("RemoveIgnoreGameObject", new LuaInterface.LuaCSFunction(RemoveIgnoreGameObject));
		L.RegFunction("OnPointerClick", new LuaInterface.LuaCSFunction(OnPointerClick));
		L.RegFunction("IsRaycastLocationValid", new LuaInterface.LuaCSFunction(IsRaycastLocationValid));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetMaterialDirty(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GuideEventFilter obj = (GuideEventFilter)LuaInterface.ToLua.CheckObject<GuideEventFilter>(L, 1);
			obj.SetMaterialDirty();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetVerticesDirty(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GuideEventFilter obj = (GuideEventFilter)LuaInterface.ToLua.CheckObject<GuideEventFilter>(L, 1);
			obj.SetVerticesDirty();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetRaycastLocationValid(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GuideEventFilter obj = (GuideEventFilter)LuaInterface.ToLua.CheckObject<GuideEventFilter>(L, 1);
			// luaL_checkboolean requires a boolean in slot 2. The flag is passed straight to the
			// component.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetRaycastLocationValid(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetEventTarget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GuideEventFilter obj = (GuideEventFilter)LuaInterface.ToLua.CheckObject<GuideEventFilter>(L, 1);
			// This overload of CheckObject takes the expected type as a System.Type and rejects a
			// slot that holds anything other than a GameObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.SetEventTarget(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetEventTargetHandler(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GuideEventFilter obj = (GuideEventFilter)LuaInterface.ToLua.CheckObject<GuideEventFilter>(L, 1);
			// CheckLuaFunction wraps the Lua value in slot 2 as a LuaFunction, which is what the
			// component receives.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			obj.SetEventTargetHandler(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddIgnoreGameObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GuideEventFilter obj = (GuideEventFilter)LuaInterface.ToLua.CheckObject<GuideEventFilter>(L, 1);
			// AddIgnoreGameObject and RemoveIgnoreGameObject take the same arguments, a component
			// and a GameObject, and differ only in the method they call.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.AddIgnoreGameObject(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveIgnoreGameObject(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GuideEventFilter obj = (GuideEventFilter)LuaInterface.ToLua.CheckObject<GuideEventFilter>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.RemoveIgnoreGameObject(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPointerClick(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GuideEventFilter obj = (GuideEventFilter)LuaInterface.ToLua.CheckObject<GuideEventFilter>(L, 1);
			// Lua can send a click into the filter by passing its own PointerEventData in slot 2.
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerClick(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsRaycastLocationValid(System.IntPtr L)
	{
		try
		{
			// Three slots are expected: the component, a screen position converted by ToVector2
			// from slot 2, and a Camera that is type-checked in slot 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GuideEventFilter obj = (GuideEventFilter)LuaInterface.ToLua.CheckObject<GuideEventFilter>(L, 1);
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.Camera));
			bool o = obj.IsRaycastLocationValid(arg0, arg1);
			// The component's verdict is pushed as a boolean, so the call returns one value.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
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
}
