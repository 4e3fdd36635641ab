/// <summary>
/// Exposes a SkinnedMeshCombine component to Lua. Register builds the Lua class table. Each private
/// static callback reads its arguments from the Lua stack, checks their count and types, calls the
/// matching instance member, and returns how many results it pushed. toluaL_exception turns any
/// exception raised along the way into a Lua error.
/// </summary>
public class SkinnedMeshCombineWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(SkinnedMeshCombine), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("ClearParts", new LuaInterface.LuaCSFunction(ClearParts));
		L.RegFunction("CombineParts", new LuaInterface.LuaCSFunction(CombineParts));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Read-only from Lua, because the setter slot is null.
		L.RegVar("SkinnedAvatarRenderer", new LuaInterface.LuaCSFunction(get_SkinnedAvatarRenderer), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearParts(System.IntPtr L)
	{
		try
		{
			// Stack slot 1 holds the component itself, so a call with no further arguments has
			// exactly one value.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SkinnedMeshCombine obj = (SkinnedMeshCombine)LuaInterface.ToLua.CheckObject<SkinnedMeshCombine>(L, 1);
			obj.ClearParts();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CombineParts(System.IntPtr L)
	{
		try
		{
			// Five slots are expected: the component, two Transforms, a Transform array and an int
			// array. Any other count fails before CombineParts runs.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			SkinnedMeshCombine obj = (SkinnedMeshCombine)LuaInterface.ToLua.CheckObject<SkinnedMeshCombine>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 3);
			UnityEngine.Transform[] arg2 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Transform>(L, 4);
			int[] arg3 = LuaInterface.ToLua.CheckNumberArray<int>(L, 5);
			obj.CombineParts(arg0, arg1, arg2, arg3);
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
			// Unity's overloaded == is used, so a destroyed component compares equal to nil.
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
	private static int get_SkinnedAvatarRenderer(System.IntPtr L)
	{
		// Declared outside the try so the catch can hand whatever was read from slot 1 to
		// toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Slot 1 has no type check: a nil receiver becomes null here and the property read
			// throws, which lands in the catch.
			SkinnedMeshCombine obj = (SkinnedMeshCombine)o;
			UnityEngine.SkinnedMeshRenderer ret = obj.SkinnedAvatarRenderer;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SkinnedAvatarRenderer on a nil value");
		}
	}
}
