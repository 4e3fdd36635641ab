/// <summary>
/// Exposes a SpriteGIF component to Lua, with four methods (Play, Stop, Reset, SetFrame), equality,
/// string conversion and five properties that each have a getter and a setter. Method callbacks
/// check the argument count and the receiver's type before calling through. Property accessors read
/// slot 1 with ToObject and rely on the cast or member access to throw on bad input. Every callback
/// returns the number of values it pushed, and every exception is turned into a Lua error by
/// toluaL_exception.
/// </summary>
public class SpriteGIFWrap
{
	/// <summary>
	/// BeginClass opens the SpriteGIF table with MonoBehaviour as its base, and every registration
	/// up to EndClass goes into it. Adding a member needs both its callback and a line here.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(SpriteGIF), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Play", new LuaInterface.LuaCSFunction(Play));
		L.RegFunction("Stop", new LuaInterface.LuaCSFunction(Stop));
		L.RegFunction("Reset", new LuaInterface.LuaCSFunction(Reset));
		L.RegFunction("SetFrame", new LuaInterface.LuaCSFunction(SetFrame));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar takes the getter and then the setter. Each property here passes both, so Lua code
		// can assign it as well as read it.
		L.RegVar("UseSpriteSize", new LuaInterface.LuaCSFunction(get_UseSpriteSize), new LuaInterface.LuaCSFunction(set_UseSpriteSize));
		L.RegVar("UseSpritePivot", new LuaInterface.LuaCSFunction(get_UseSpritePivot), new LuaInterface.LuaCSFunction(set_UseSpritePivot));
		L.RegVar("Loop", new LuaInterface.LuaCSFunction(get_Loop), new LuaInterface.LuaCSFunction(set_Loop));
		L.RegVar("AutoPlay", new LuaInterface.LuaCSFunction(get_AutoPlay), new LuaInterface.LuaCSFunction(set_AutoPlay));
		L.RegVar("frames", new LuaInterface.LuaCSFunction(get_frames), new LuaInterface.LuaCSFunction(set_frames));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Play(System.IntPtr L)
	{
		try
		{
			// Only the receiver is expected, so an extra argument fails the count check before
			// Play runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SpriteGIF obj = (SpriteGIF)LuaInterface.ToLua.CheckObject<SpriteGIF>(L, 1);
			obj.Play();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Stop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SpriteGIF obj = (SpriteGIF)LuaInterface.ToLua.CheckObject<SpriteGIF>(L, 1);
			obj.Stop();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Reset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SpriteGIF obj = (SpriteGIF)LuaInterface.ToLua.CheckObject<SpriteGIF>(L, 1);
			obj.Reset();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetFrame(System.IntPtr L)
	{
		try
		{
			// Two slots are expected: the component and the frame number.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			SpriteGIF obj = (SpriteGIF)LuaInterface.ToLua.CheckObject<SpriteGIF>(L, 1);
			// The Lua number is cast to int, which truncates toward zero: 2.9 becomes 2 and -1.5
			// becomes -1. The result goes to SetFrame with no range check here.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetFrame(arg0);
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
			// Unity's overloaded == treats a destroyed object as equal to null, so a destroyed
			// sprite compares equal to nil. An argument that is not a UnityEngine.Object makes one
			// of the casts above throw, which becomes a Lua error.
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
	private static int get_UseSpriteSize(System.IntPtr L)
	{
		// Kept outside the try so the catch can pass the receiver, possibly null, to
		// toluaL_exception with the property's nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The cast is unchecked. A nil receiver gives null and the property read throws, while
			// an object of another type throws InvalidCastException; both reach the catch.
			SpriteGIF obj = (SpriteGIF)o;
			bool ret = obj.UseSpriteSize;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			// One boolean is left on the stack for the caller, hence 1.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UseSpriteSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UseSpritePivot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SpriteGIF obj = (SpriteGIF)o;
			bool ret = obj.UseSpritePivot;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UseSpritePivot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Loop(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SpriteGIF obj = (SpriteGIF)o;
			bool ret = obj.Loop;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Loop on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AutoPlay(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SpriteGIF obj = (SpriteGIF)o;
			bool ret = obj.AutoPlay;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoPlay on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_frames(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SpriteGIF obj = (SpriteGIF)o;
			System.Collections.Generic.List<SpriteGIF.Frame> ret = obj.frames;
			// Unlike the four boolean getters, this one pushes an object reference through
			// PushSealed instead of lua_pushboolean.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index frames on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_UseSpriteSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SpriteGIF obj = (SpriteGIF)o;
			// luaL_checkboolean rejects a non-boolean in slot 2 before the assignment below, so a
			// bad argument leaves the flag as it was.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.UseSpriteSize = arg0;
			// An assignment yields nothing to Lua, so setters return 0.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UseSpriteSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_UseSpritePivot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SpriteGIF obj = (SpriteGIF)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.UseSpritePivot = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UseSpritePivot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Loop(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SpriteGIF obj = (SpriteGIF)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.Loop = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Loop on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AutoPlay(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SpriteGIF obj = (SpriteGIF)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.AutoPlay = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AutoPlay on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_frames(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SpriteGIF obj = (SpriteGIF)o;
			// Slot 2 is checked against List<SpriteGIF.Frame> before the assignment, so an
			// argument of another type raises an error and frames keeps its current value.
			System.Collections.Generic.List<SpriteGIF.Frame> arg0 = (System.Collections.Generic.List<SpriteGIF.Frame>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<SpriteGIF.Frame>));
			obj.frames = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// The nil-index message is the same one the getter uses, so a missing receiver reads
			// alike whether frames was being read or written.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index frames on a nil value");
		}
	}
}
