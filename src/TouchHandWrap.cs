/*
 * Exposes TouchHand components to Lua through the ToLua binding layer. Register must run against a
 * LuaState to declare TouchHand as a Lua class deriving from MonoBehaviour and to bind one method,
 * the equality and tostring metamethods, and seven fields as getter and setter pairs. Each static
 * callback reads its arguments from the Lua stack, with the instance at index 1, acts on the C#
 * object, pushes any result, and returns the count of values pushed. Exceptions thrown inside a
 * callback are caught and handed to toluaL_exception, so they surface as Lua errors.
 */
using System;
using LuaInterface;

public class TouchHandWrap
{
	/// <summary>
	/// Every name bound between BeginClass and EndClass becomes a member of the TouchHand class in
	/// Lua, and each RegVar pair routes field reads and writes to the matching get_ and set_
	/// callbacks below.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TouchHand), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetTouchActive", new LuaCSFunction(TouchHandWrap.SetTouchActive));
		L.RegFunction("__eq", new LuaCSFunction(TouchHandWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("handPrefab", new LuaCSFunction(TouchHandWrap.get_handPrefab), new LuaCSFunction(TouchHandWrap.set_handPrefab));
		L.RegVar("touchMode", new LuaCSFunction(TouchHandWrap.get_touchMode), new LuaCSFunction(TouchHandWrap.set_touchMode));
		L.RegVar("defaultDistance", new LuaCSFunction(TouchHandWrap.get_defaultDistance), new LuaCSFunction(TouchHandWrap.set_defaultDistance));
		L.RegVar("rayDeltaDistance", new LuaCSFunction(TouchHandWrap.get_rayDeltaDistance), new LuaCSFunction(TouchHandWrap.set_rayDeltaDistance));
		L.RegVar("smoothTime", new LuaCSFunction(TouchHandWrap.get_smoothTime), new LuaCSFunction(TouchHandWrap.set_smoothTime));
		L.RegVar("mainCamera", new LuaCSFunction(TouchHandWrap.get_mainCamera), new LuaCSFunction(TouchHandWrap.set_mainCamera));
		L.RegVar("dogLayer", new LuaCSFunction(TouchHandWrap.get_dogLayer), new LuaCSFunction(TouchHandWrap.set_dogLayer));
		L.EndClass();
	}

	/// <summary>
	/// Called from Lua as hand:SetTouchActive(mode): the count of 2 covers the instance plus the
	/// mode, and both CheckObject calls raise errors for wrongly typed values before SetTouchActive
	/// runs. Returns 0 because nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetTouchActive(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TouchHand touchHand = (TouchHand)ToLua.CheckObject<TouchHand>(L, 1);
			TouchMode mode = (TouchMode)ToLua.CheckObject(L, 2, typeof(TouchMode));
			touchHand.SetTouchActive(mode);
			result = 0;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error; the null argument
			// means no instance is supplied for the message.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Implements __eq with UnityEngine.Object's overloaded ==, so a destroyed component compares
	/// equal to nil. ToObject does no type check, so nil becomes null on either side, and a value
	/// that is not a UnityEngine.Object fails the cast and becomes a Lua error.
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

	/// <summary>
	/// Getter pattern shared by every get_ callback: obj is declared outside the try so the catch
	/// can pass it on. If index 1 is nil, obj stays null, the field read throws, and the error
	/// carries the message naming the field. Returns 1 for the single pushed value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_handPrefab(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.GameObject handPrefab = ((TouchHand)obj).handPrefab;
			// GameObject is a sealed Unity type, so it is pushed with PushSealed; Camera in
			// get_mainCamera follows the same rule.
			ToLua.PushSealed(L, handPrefab);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index handPrefab on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_touchMode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TouchMode touchMode = ((TouchHand)obj).touchMode;
			ToLua.Push(L, touchMode);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index touchMode on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_defaultDistance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float defaultDistance = ((TouchHand)obj).defaultDistance;
			// The float widens to a Lua number without loss, but set_defaultDistance narrows it
			// back to float, so assigning 0.1 from Lua reads back as 0.100000001490116.
			LuaDLL.lua_pushnumber(L, defaultDistance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index defaultDistance on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_rayDeltaDistance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float rayDeltaDistance = ((TouchHand)obj).rayDeltaDistance;
			LuaDLL.lua_pushnumber(L, rayDeltaDistance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index rayDeltaDistance on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_smoothTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float smoothTime = ((TouchHand)obj).smoothTime;
			LuaDLL.lua_pushnumber(L, smoothTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index smoothTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_mainCamera(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Camera mainCamera = ((TouchHand)obj).mainCamera;
			ToLua.PushSealed(L, mainCamera);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mainCamera on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_dogLayer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.LayerMask dogLayer = ((TouchHand)obj).dogLayer;
			// LayerMask is a struct, so it goes through the dedicated PushLayerMask helper;
			// set_dogLayer reads it back with ToLayerMask.
			ToLua.PushLayerMask(L, dogLayer);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index dogLayer on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter pattern shared by every set_ callback: index 1 is the instance and index 2 the new
	/// value, which is type-checked before assignment. A nil instance leaves obj null, so the
	/// assignment throws and the field-named message is used. Returns 0 because nothing is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_handPrefab(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TouchHand touchHand = (TouchHand)obj;
			UnityEngine.GameObject handPrefab = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			touchHand.handPrefab = handPrefab;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index handPrefab on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_touchMode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TouchHand touchHand = (TouchHand)obj;
			// CheckObject with typeof(TouchMode) raises a Lua error if index 2 does not hold a
			// TouchMode, before the field is touched.
			TouchMode touchMode = (TouchMode)ToLua.CheckObject(L, 2, typeof(TouchMode));
			touchHand.touchMode = touchMode;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index touchMode on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_defaultDistance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TouchHand touchHand = (TouchHand)obj;
			// luaL_checknumber rejects non-numeric values. The double is then cast to float, so an
			// out-of-range value such as 1e40 is stored as infinity.
			float defaultDistance = (float)LuaDLL.luaL_checknumber(L, 2);
			touchHand.defaultDistance = defaultDistance;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index defaultDistance on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_rayDeltaDistance(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TouchHand touchHand = (TouchHand)obj;
			float rayDeltaDistance = (float)LuaDLL.luaL_checknumber(L, 2);
			touchHand.rayDeltaDistance = rayDeltaDistance;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index rayDeltaDistance on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_smoothTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TouchHand touchHand = (TouchHand)obj;
			float smoothTime = (float)LuaDLL.luaL_checknumber(L, 2);
			touchHand.smoothTime = smoothTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index smoothTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_mainCamera(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TouchHand touchHand = (TouchHand)obj;
			UnityEngine.Camera mainCamera = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			touchHand.mainCamera = mainCamera;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mainCamera on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_dogLayer(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TouchHand touchHand = (TouchHand)obj;
			UnityEngine.LayerMask dogLayer = ToLua.ToLayerMask(L, 2);
			touchHand.dogLayer = dogLayer;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index dogLayer on a nil value");
		}
		return result;
	}
}
