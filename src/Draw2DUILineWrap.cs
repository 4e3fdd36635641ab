/// <summary>
/// Makes the Draw2DUILine MonoBehaviour usable from Lua. Register builds a Lua class with
/// MonoBehaviour as its base and binds two methods, the == and tostring metamethods, six read-write
/// properties and three write-only ones. Native Lua calls each binding as a static callback with
/// the raw state pointer. The callback reads the component from stack slot 1 and any new value from
/// slot 2, forwards the call, and returns how many values it pushed. Any .NET exception is caught
/// and turned into a Lua error by toluaL_exception, so it never unwinds through native Lua frames.
/// </summary>
public class Draw2DUILineWrap
{
	/// <summary>
	/// BeginClass opens the class table and EndClass closes it, so every RegFunction and RegVar
	/// call must sit between them. A RegVar with a null getter, as for ListPoints, ListPointsArray
	/// and BgImage, registers only assignment from Lua.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Draw2DUILine), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("ReStartToDraw", new LuaInterface.LuaCSFunction(Draw2DUILineWrap.ReStartToDraw));
		L.RegFunction("ClearPointList", new LuaInterface.LuaCSFunction(Draw2DUILineWrap.ClearPointList));
		// __eq and __tostring are Lua metamethods, so == between two wrapped objects and
		// tostring() on one are routed to these callbacks.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(Draw2DUILineWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("MainLineColor", new LuaInterface.LuaCSFunction(Draw2DUILineWrap.get_MainLineColor), new LuaInterface.LuaCSFunction(Draw2DUILineWrap.set_MainLineColor));
		L.RegVar("BgColor", new LuaInterface.LuaCSFunction(Draw2DUILineWrap.get_BgColor), new LuaInterface.LuaCSFunction(Draw2DUILineWrap.set_BgColor));
		L.RegVar("BaseLineColor", new LuaInterface.LuaCSFunction(Draw2DUILineWrap.get_BaseLineColor), new LuaInterface.LuaCSFunction(Draw2DUILineWrap.set_BaseLineColor));
		L.RegVar("DrawLineType", new LuaInterface.LuaCSFunction(Draw2DUILineWrap.get_DrawLineType), new LuaInterface.LuaCSFunction(Draw2DUILineWrap.set_DrawLineType));
		L.RegVar("AnimTime", new LuaInterface.LuaCSFunction(Draw2DUILineWrap.get_AnimTime), new LuaInterface.LuaCSFunction(Draw2DUILineWrap.set_AnimTime));
		L.RegVar("NeedBaseLine", new LuaInterface.LuaCSFunction(Draw2DUILineWrap.get_NeedBaseLine), new LuaInterface.LuaCSFunction(Draw2DUILineWrap.set_NeedBaseLine));
		L.RegVar("ListPoints", null, new LuaInterface.LuaCSFunction(Draw2DUILineWrap.set_ListPoints));
		L.RegVar("ListPointsArray", null, new LuaInterface.LuaCSFunction(Draw2DUILineWrap.set_ListPointsArray));
		L.RegVar("BgImage", null, new LuaInterface.LuaCSFunction(Draw2DUILineWrap.set_BgImage));
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets ahead-of-time builds hand this static method to native Lua as a
	/// function pointer; every callback in this class carries it for that reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ReStartToDraw(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument, the receiver, is accepted, so obj:ReStartToDraw() passes and
			// any extra argument raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Draw2DUILine draw2DUILine = (Draw2DUILine)LuaInterface.ToLua.CheckObject<Draw2DUILine>(L, 1);
			draw2DUILine.ReStartToDraw();
			// Zero tells Lua that no return values were pushed.
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearPointList(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Draw2DUILine draw2DUILine = (Draw2DUILine)LuaInterface.ToLua.CheckObject<Draw2DUILine>(L, 1);
			draw2DUILine.ClearPointList();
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
			// ToObject does no type check, so an operand that is not a UnityEngine.Object makes
			// the cast throw and the caller gets a Lua error rather than false.
			UnityEngine.Object x = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This is Unity's overloaded ==, so a component that has been destroyed compares equal
			// to null.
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
	private static int get_MainLineColor(System.IntPtr L)
	{
		// obj is declared outside the try so the catch can pass the receiver read from slot 1 to
		// toluaL_exception with the nil-index message; it stays null if slot 1 held nil.
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// Getters skip CheckArgsCount; with a nil receiver the cast yields null and the
			// property read throws NullReferenceException, which lands in the catch.
			UnityEngine.Color push = ((Draw2DUILine)obj).MainLineColor;
			// Color goes through Push, while the Color32 getters use PushValue<Color32>, so each
			// color type is marshalled by its own routine.
			LuaInterface.ToLua.Push(L, push);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index MainLineColor on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BgColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Color32 push = ((Draw2DUILine)obj).BgColor;
			LuaInterface.ToLua.PushValue<UnityEngine.Color32>(L, push);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index BgColor on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BaseLineColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Color32 push = ((Draw2DUILine)obj).BaseLineColor;
			LuaInterface.ToLua.PushValue<UnityEngine.Color32>(L, push);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index BaseLineColor on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DrawLineType(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Draw2DUILineType push = ((Draw2DUILine)obj).DrawLineType;
			LuaInterface.ToLua.Push(L, push);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index DrawLineType on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AnimTime(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			float animTime = ((Draw2DUILine)obj).AnimTime;
			// The float widens to a Lua number without loss.
			LuaInterface.LuaDLL.lua_pushnumber(L, animTime);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index AnimTime on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_NeedBaseLine(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			bool needBaseLine = ((Draw2DUILine)obj).NeedBaseLine;
			LuaInterface.LuaDLL.lua_pushboolean(L, needBaseLine);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index NeedBaseLine on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_MainLineColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Setters cast the receiver before reading slot 2, so a wrong receiver fails before
			// the new value is examined.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Draw2DUILine draw2DUILine = (Draw2DUILine)obj;
			// ToColor reads slot 2 as a Color; the BgColor and BaseLineColor setters use
			// StackTraits<Color32>.Check instead.
			UnityEngine.Color mainLineColor = LuaInterface.ToLua.ToColor(L, 2);
			draw2DUILine.MainLineColor = mainLineColor;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index MainLineColor on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_BgColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Draw2DUILine draw2DUILine = (Draw2DUILine)obj;
			UnityEngine.Color32 bgColor = LuaInterface.StackTraits<UnityEngine.Color32>.Check(L, 2);
			draw2DUILine.BgColor = bgColor;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index BgColor on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_BaseLineColor(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Draw2DUILine draw2DUILine = (Draw2DUILine)obj;
			UnityEngine.Color32 baseLineColor = LuaInterface.StackTraits<UnityEngine.Color32>.Check(L, 2);
			draw2DUILine.BaseLineColor = baseLineColor;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index BaseLineColor on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_DrawLineType(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Draw2DUILine draw2DUILine = (Draw2DUILine)obj;
			// CheckObject with the enum type raises a Lua error when slot 2 is not a
			// Draw2DUILineType; the boxed result is unboxed by the cast.
			Draw2DUILineType drawLineType = (Draw2DUILineType)LuaInterface.ToLua.CheckObject(L, 2, typeof(Draw2DUILineType));
			draw2DUILine.DrawLineType = drawLineType;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index DrawLineType on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AnimTime(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Draw2DUILine draw2DUILine = (Draw2DUILine)obj;
			// luaL_checknumber raises a Lua error for a non-number and returns a double; the float
			// cast rounds it, so 0.1 is stored as roughly 0.100000001.
			float animTime = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			draw2DUILine.AnimTime = animTime;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index AnimTime on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_NeedBaseLine(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Draw2DUILine draw2DUILine = (Draw2DUILine)obj;
			// luaL_checkboolean reads slot 2 as a Lua boolean.
			bool needBaseLine = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			draw2DUILine.NeedBaseLine = needBaseLine;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index NeedBaseLine on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ListPoints(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Draw2DUILine draw2DUILine = (Draw2DUILine)obj;
			// CheckObject with typeof(List<Vector2>) rejects values in slot 2 that do not match
			// that list type.
			System.Collections.Generic.List<UnityEngine.Vector2> listPoints = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
			draw2DUILine.ListPoints = listPoints;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ListPoints on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ListPointsArray(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Draw2DUILine draw2DUILine = (Draw2DUILine)obj;
			// CheckStructArray<Vector2> builds the Vector2 array from slot 2 and raises a Lua
			// error if it cannot.
			UnityEngine.Vector2[] listPointsArray = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector2>(L, 2);
			draw2DUILine.ListPointsArray = listPointsArray;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ListPointsArray on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_BgImage(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			Draw2DUILine draw2DUILine = (Draw2DUILine)obj;
			// The generic CheckObject verifies slot 2 is a RawImage before the cast.
			UnityEngine.UI.RawImage bgImage = (UnityEngine.UI.RawImage)LuaInterface.ToLua.CheckObject<UnityEngine.UI.RawImage>(L, 2);
			draw2DUILine.BgImage = bgImage;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index BgImage on a nil value");
		}
		return result;
	}
}
