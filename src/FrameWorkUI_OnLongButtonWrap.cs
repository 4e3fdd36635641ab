/// <summary>
/// Exposes the OnLongButton component to Lua. Register declares the class with MonoBehaviour as its
/// base type, then attaches five pointer and drag handlers, the __eq and __tostring metamethods,
/// and the component's fields and properties. The event fields m_OnLongpress, m_OnPressUp and
/// m_OnPressDown and the float interval are readable and writable from Lua. The onLongPressEvent,
/// onPressDown, onPressUp and IsDragging members are read-only. Each callback follows the same
/// shape: it reads its arguments from the Lua stack, calls the same-named member on the component,
/// pushes any result, and returns how many values it pushed. Any exception inside a callback
/// becomes a Lua error.
/// </summary>
public class FrameWorkUI_OnLongButtonWrap
{
	/// <summary>
	/// All registrations must sit between BeginClass and EndClass, because they attach to the class
	/// that BeginClass opened.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FrameWorkUI.OnLongButton), typeof(UnityEngine.MonoBehaviour), null);
		// These handlers can be called directly from Lua as methods on the button. Each takes a
		// PointerEventData as its second argument.
		L.RegFunction("OnPointerDown", new LuaInterface.LuaCSFunction(OnPointerDown));
		L.RegFunction("OnPointerUp", new LuaInterface.LuaCSFunction(OnPointerUp));
		L.RegFunction("OnPointerExit", new LuaInterface.LuaCSFunction(OnPointerExit));
		L.RegFunction("OnPointerClick", new LuaInterface.LuaCSFunction(OnPointerClick));
		L.RegFunction("OnBeginDrag", new LuaInterface.LuaCSFunction(OnBeginDrag));
		// Lua's == operator on two of these objects runs op_Equality, and tostring runs the
		// library's shared ToString helper.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar takes the getter first and the setter second. These four members get both, so Lua
		// can read and assign them.
		L.RegVar("interval", new LuaInterface.LuaCSFunction(get_interval), new LuaInterface.LuaCSFunction(set_interval));
		L.RegVar("m_OnLongpress", new LuaInterface.LuaCSFunction(get_m_OnLongpress), new LuaInterface.LuaCSFunction(set_m_OnLongpress));
		L.RegVar("m_OnPressUp", new LuaInterface.LuaCSFunction(get_m_OnPressUp), new LuaInterface.LuaCSFunction(set_m_OnPressUp));
		L.RegVar("m_OnPressDown", new LuaInterface.LuaCSFunction(get_m_OnPressDown), new LuaInterface.LuaCSFunction(set_m_OnPressDown));
		// A null setter makes the member read-only from Lua, so assigning it has no setter to run.
		L.RegVar("onLongPressEvent", new LuaInterface.LuaCSFunction(get_onLongPressEvent), null);
		L.RegVar("onPressDown", new LuaInterface.LuaCSFunction(get_onPressDown), null);
		L.RegVar("onPressUp", new LuaInterface.LuaCSFunction(get_onPressUp), null);
		L.RegVar("IsDragging", new LuaInterface.LuaCSFunction(get_IsDragging), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, which ahead-of-time compiled
	/// platforms need before such a method can be handed to Lua as a function pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPointerDown(System.IntPtr L)
	{
		try
		{
			// Exactly two stack slots are expected: the component (self, from colon syntax) and
			// the event data. CheckObject rejects a slot that holds any other type.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)LuaInterface.ToLua.CheckObject<FrameWorkUI.OnLongButton>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerDown(arg0);
			// Returning 0 tells Lua that the call produced no values.
			return 0;
		}
		catch (System.Exception e)
		{
			// Failed argument checks also land here, so every failure reaches the Lua caller as an
			// error and does not escape through the native boundary as a C# exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPointerUp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)LuaInterface.ToLua.CheckObject<FrameWorkUI.OnLongButton>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			// Same shape as OnPointerDown, forwarding to the component's OnPointerUp.
			obj.OnPointerUp(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPointerExit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)LuaInterface.ToLua.CheckObject<FrameWorkUI.OnLongButton>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			// Same shape as OnPointerDown, forwarding to the component's OnPointerExit.
			obj.OnPointerExit(arg0);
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
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)LuaInterface.ToLua.CheckObject<FrameWorkUI.OnLongButton>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			// Same shape as OnPointerDown, forwarding to the component's OnPointerClick.
			obj.OnPointerClick(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnBeginDrag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)LuaInterface.ToLua.CheckObject<FrameWorkUI.OnLongButton>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			// Same shape as OnPointerDown, forwarding to the component's OnBeginDrag.
			obj.OnBeginDrag(arg0);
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
			// ToObject does not check the type, so a value that is not a UnityEngine.Object fails
			// at the cast and is reported by the catch below.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so Unity's overloaded == applies, and
			// a destroyed object compares equal to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// One boolean was pushed, so the call returns 1.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_interval(System.IntPtr L)
	{
		// o is declared outside the try so that the catch can pass the receiver to
		// toluaL_exception together with a message naming the member being indexed.
		object o = null;

		try
		{
			// The receiver is not type-checked here. A nil or wrong-typed first argument makes the
			// cast or the member access throw, and the catch handles it.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)o;
			float ret = obj.interval;
			// lua_pushnumber stores the float as a Lua number. For example, a stored 0.5f reads
			// back in Lua as 0.5.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_OnLongpress(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)o;
			UnityEngine.Events.UnityEvent ret = obj.m_OnLongpress;
			// UnityEvent is a reference type, so Lua receives the component's own event object.
			// Listeners added through it affect this button.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_OnLongpress on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_OnPressUp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)o;
			// Same shape as get_m_OnLongpress, for the press-up event field.
			UnityEngine.Events.UnityEvent ret = obj.m_OnPressUp;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_OnPressUp on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_OnPressDown(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)o;
			// Same shape as get_m_OnLongpress, for the press-down event field.
			UnityEngine.Events.UnityEvent ret = obj.m_OnPressDown;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_OnPressDown on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onLongPressEvent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)o;
			// Read-only from Lua, but the event object it returns can still be used to add or
			// remove listeners.
			UnityEngine.Events.UnityEvent ret = obj.onLongPressEvent;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongPressEvent on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onPressDown(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)o;
			// Read-only counterpart of the press-down event; it has the same read shape as
			// get_onLongPressEvent.
			UnityEngine.Events.UnityEvent ret = obj.onPressDown;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPressDown on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onPressUp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)o;
			// Read-only counterpart of the press-up event; it has the same read shape as
			// get_onLongPressEvent.
			UnityEngine.Events.UnityEvent ret = obj.onPressUp;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPressUp on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_IsDragging(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)o;
			// IsDragging is pushed as a Lua boolean. Lua can only read it, because Register gives
			// it no setter.
			bool ret = obj.IsDragging;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsDragging on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_interval(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)o;
			// luaL_checknumber rejects a non-numeric second argument. The double is then narrowed
			// to float, so a value like 0.1 is stored as the nearest float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.interval = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index interval on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_OnLongpress(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)o;
			// CheckObject requires a UnityEvent in slot 2. Assigning it replaces the whole field,
			// so listeners on the previous event object are no longer reached through this field.
			UnityEngine.Events.UnityEvent arg0 = (UnityEngine.Events.UnityEvent)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent>(L, 2);
			obj.m_OnLongpress = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_OnLongpress on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_OnPressUp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)o;
			// Same replacement rule as set_m_OnLongpress, for the press-up field.
			UnityEngine.Events.UnityEvent arg0 = (UnityEngine.Events.UnityEvent)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent>(L, 2);
			obj.m_OnPressUp = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_OnPressUp on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_OnPressDown(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FrameWorkUI.OnLongButton obj = (FrameWorkUI.OnLongButton)o;
			// Same replacement rule as set_m_OnLongpress, for the press-down field.
			UnityEngine.Events.UnityEvent arg0 = (UnityEngine.Events.UnityEvent)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent>(L, 2);
			obj.m_OnPressDown = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_OnPressDown on a nil value");
		}
	}
}
