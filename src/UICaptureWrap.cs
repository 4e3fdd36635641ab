/*
 * Exposes UICapture components to Lua. Register declares the class under MonoBehaviour and binds
 * Capture, takeScreenShot, equality, tostring, and six fields: a flag, a camera, a canvas, a
 * RectTransform, a RawImage and a UnityAction callback. Every callback follows the same stack
 * convention: the instance sits at index 1, any new value at index 2, and the return value is the
 * count of values pushed. Exceptions are caught in each callback and raised as Lua errors through
 * toluaL_exception. Field accessors also pass the instance and a message naming the field.
 */
using System;
using LuaInterface;

public class UICaptureWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UICapture), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Capture", new LuaCSFunction(UICaptureWrap.Capture));
		L.RegFunction("takeScreenShot", new LuaCSFunction(UICaptureWrap.takeScreenShot));
		L.RegFunction("__eq", new LuaCSFunction(UICaptureWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("capture", new LuaCSFunction(UICaptureWrap.get_capture), new LuaCSFunction(UICaptureWrap.set_capture));
		L.RegVar("cam", new LuaCSFunction(UICaptureWrap.get_cam), new LuaCSFunction(UICaptureWrap.set_cam));
		L.RegVar("canvas", new LuaCSFunction(UICaptureWrap.get_canvas), new LuaCSFunction(UICaptureWrap.set_canvas));
		L.RegVar("range", new LuaCSFunction(UICaptureWrap.get_range), new LuaCSFunction(UICaptureWrap.set_range));
		L.RegVar("img", new LuaCSFunction(UICaptureWrap.get_img), new LuaCSFunction(UICaptureWrap.set_img));
		L.RegVar("CallBack", new LuaCSFunction(UICaptureWrap.get_CallBack), new LuaCSFunction(UICaptureWrap.set_CallBack));
		L.EndClass();
	}

	/// <summary>
	/// Called as cap:Capture() with only the instance. CheckObject&lt;UICapture&gt; raises an error
	/// before the call if index 1 holds anything else, and nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Capture(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UICapture uicapture = (UICapture)ToLua.CheckObject<UICapture>(L, 1);
			uicapture.Capture();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Hands the IEnumerator returned by takeScreenShot to Lua without advancing it here, so a
	/// script must drive it, for example by passing it to a coroutine starter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int takeScreenShot(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UICapture uicapture = (UICapture)ToLua.CheckObject<UICapture>(L, 1);
			System.Collections.IEnumerator o = uicapture.takeScreenShot();
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Equality uses UnityEngine.Object's == so a destroyed UICapture compares equal to
			// nil. Values that are not Unity objects fail the cast and become Lua errors.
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
	private static int get_capture(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			bool capture = ((UICapture)obj).capture;
			// The flag is pushed as a native Lua boolean, and set_capture reads it back with
			// luaL_checkboolean.
			LuaDLL.lua_pushboolean(L, capture);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index capture on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_cam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Camera cam = ((UICapture)obj).cam;
			// Camera, Canvas and RectTransform are sealed Unity types, so their getters use
			// PushSealed. RawImage can be subclassed and goes through the general Push in get_img.
			ToLua.PushSealed(L, cam);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index cam on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_canvas(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Canvas canvas = ((UICapture)obj).canvas;
			ToLua.PushSealed(L, canvas);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index canvas on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_range(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.RectTransform range = ((UICapture)obj).range;
			ToLua.PushSealed(L, range);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index range on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_img(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.UI.RawImage img = ((UICapture)obj).img;
			ToLua.Push(L, img);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index img on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_CallBack(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Events.UnityAction callBack = ((UICapture)obj).CallBack;
			// Pushes whatever UnityAction is currently stored in CallBack, including one set from
			// Lua through set_CallBack.
			ToLua.Push(L, callBack);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index CallBack on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_capture(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UICapture uicapture = (UICapture)obj;
			// luaL_checkboolean rejects a non-boolean value at index 2 with a Lua error instead of
			// coercing it.
			bool capture = LuaDLL.luaL_checkboolean(L, 2);
			uicapture.capture = capture;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index capture on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_cam(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UICapture uicapture = (UICapture)obj;
			// The value is checked against UnityEngine.Camera before assignment, so a wrong type
			// raises a Lua error and leaves the field unchanged.
			UnityEngine.Camera cam = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			uicapture.cam = cam;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index cam on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_canvas(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UICapture uicapture = (UICapture)obj;
			UnityEngine.Canvas canvas = (UnityEngine.Canvas)ToLua.CheckObject(L, 2, typeof(UnityEngine.Canvas));
			uicapture.canvas = canvas;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index canvas on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_range(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UICapture uicapture = (UICapture)obj;
			UnityEngine.RectTransform range = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			uicapture.range = range;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index range on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_img(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UICapture uicapture = (UICapture)obj;
			// Unlike the other object setters, this one uses the generic CheckObject<RawImage>
			// overload, which raises a Lua error for a non-RawImage value before the field is
			// touched.
			UnityEngine.UI.RawImage img = (UnityEngine.UI.RawImage)ToLua.CheckObject<UnityEngine.UI.RawImage>(L, 2);
			uicapture.img = img;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index img on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_CallBack(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UICapture uicapture = (UICapture)obj;
			// CheckDelegate converts the Lua value at index 2 into a UnityAction, so C# code can
			// later invoke it through CallBack.
			UnityEngine.Events.UnityAction callBack = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			uicapture.CallBack = callBack;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index CallBack on a nil value");
		}
		return result;
	}
}
