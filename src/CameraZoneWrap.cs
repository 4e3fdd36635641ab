/*
 * Exposes CameraZone to Lua through tolua: Register declares a Lua class derived from
 * MonoBehaviour and binds MoveCamera, equality, tostring and accessors for the four public fields.
 * Each callback reads its arguments from the Lua stack, with the component at index 1, calls into
 * the component and returns how many values it pushed. Every callback here catches exceptions and
 * returns the result of passing them to toluaL_exception.
 */
using System;
using LuaInterface;

public class CameraZoneWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar after this call attaches to the CameraZone class table
		// until EndClass closes it.
		L.BeginClass(typeof(CameraZone), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("MoveCamera", new LuaCSFunction(MoveCamera));
		// Lua == on two of these userdata reaches op_Equality, which compares with
		// UnityEngine.Object's == rather than plain reference identity.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("Zone", new LuaCSFunction(get_Zone), new LuaCSFunction(set_Zone));
		L.RegVar("camera", new LuaCSFunction(get_camera), new LuaCSFunction(set_camera));
		L.RegVar("Enabled", new LuaCSFunction(get_Enabled), new LuaCSFunction(set_Enabled));
		L.RegVar("Reset", new LuaCSFunction(get_Reset), new LuaCSFunction(set_Reset));
		L.EndClass();
	}

	/// <summary>
	/// Backs zone:MoveCamera(x, y, size): exactly four stack slots are required, with the component
	/// first and the numbers narrowed from Lua doubles to float; nothing is pushed, hence the
	/// return of 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MoveCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			CameraZone zone = (CameraZone)ToLua.CheckObject<CameraZone>(L, 1);
			float x = (float)LuaDLL.luaL_checknumber(L, 2);
			float y = (float)LuaDLL.luaL_checknumber(L, 3);
			float size = (float)LuaDLL.luaL_checknumber(L, 4);
			zone.MoveCamera(x, y, size);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both operands are cast to UnityEngine.Object, so a non-Object argument throws
	/// InvalidCastException and goes to the catch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool equal = left == right;
			LuaDLL.lua_pushboolean(L, equal);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Zone(IntPtr L)
	{
		// Declared outside the try so the catch can pass it to toluaL_exception together with the
		// nil-index message.
		object target = null;

		try
		{
			target = ToLua.ToObject(L, 1);
			UnityEngine.Vector3 value = ((CameraZone)target).Zone;
			ToLua.Push(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index Zone on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_camera(IntPtr L)
	{
		object target = null;

		try
		{
			target = ToLua.ToObject(L, 1);
			UnityEngine.Camera value = ((CameraZone)target).camera;
			ToLua.PushSealed<UnityEngine.Camera>(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index camera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Enabled(IntPtr L)
	{
		object target = null;

		try
		{
			target = ToLua.ToObject(L, 1);
			bool value = ((CameraZone)target).Enabled;
			LuaDLL.lua_pushboolean(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index Enabled on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Reset(IntPtr L)
	{
		object target = null;

		try
		{
			target = ToLua.ToObject(L, 1);
			bool value = ((CameraZone)target).Reset;
			LuaDLL.lua_pushboolean(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index Reset on a nil value");
		}
	}

	/// <summary>
	/// Setters read the target from slot 1 and the new value from slot 2, push nothing and return
	/// 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Zone(IntPtr L)
	{
		object target = null;

		try
		{
			target = ToLua.ToObject(L, 1);
			CameraZone zone = (CameraZone)target;
			UnityEngine.Vector3 value = ToLua.ToVector3(L, 2);
			zone.Zone = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index Zone on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_camera(IntPtr L)
	{
		object target = null;

		try
		{
			target = ToLua.ToObject(L, 1);
			CameraZone zone = (CameraZone)target;
			// Slot 2 is checked against UnityEngine.Camera, so a value of another type is rejected
			// before the field changes.
			UnityEngine.Camera value = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			zone.camera = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index camera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Enabled(IntPtr L)
	{
		object target = null;

		try
		{
			target = ToLua.ToObject(L, 1);
			CameraZone zone = (CameraZone)target;
			// The flag is only stored; CameraZone.MoveCamera reads neither Enabled nor Reset.
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			zone.Enabled = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index Enabled on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Reset(IntPtr L)
	{
		object target = null;

		try
		{
			target = ToLua.ToObject(L, 1);
			CameraZone zone = (CameraZone)target;
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			zone.Reset = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index Reset on a nil value");
		}
	}
}
