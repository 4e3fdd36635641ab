/// <summary>
/// Binds EmojiText.EmojiText, a subclass of UnityEngine.UI.Text, into Lua, passing Text as its base
/// type to BeginClass. It exposes two methods, the == and tostring metamethods, and a write-only
/// text property. Each callback reads the component from stack slot 1, forwards to it, returns the
/// count of values pushed and turns exceptions into Lua errors.
/// </summary>
public class EmojiText_EmojiTextWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(EmojiText.EmojiText), typeof(UnityEngine.UI.Text), null);
		L.RegFunction("CreateEmoji", new LuaInterface.LuaCSFunction(EmojiText_EmojiTextWrap.CreateEmoji));
		L.RegFunction("GetTextRealWidthAndHeight", new LuaInterface.LuaCSFunction(EmojiText_EmojiTextWrap.GetTextRealWidthAndHeight));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(EmojiText_EmojiTextWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Only a setter is registered for text here, so assignment from Lua goes through set_text.
		L.RegVar("text", null, new LuaInterface.LuaCSFunction(EmojiText_EmojiTextWrap.set_text));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CreateEmoji(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly two arguments, the component and a TagData, each type-checked before
			// CreateEmoji runs.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			EmojiText.EmojiText emojiText = (EmojiText.EmojiText)LuaInterface.ToLua.CheckObject<EmojiText.EmojiText>(L, 1);
			EmojiText.TagData data = (EmojiText.TagData)LuaInterface.ToLua.CheckObject<EmojiText.TagData>(L, 2);
			emojiText.CreateEmoji(data);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTextRealWidthAndHeight(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The Vector2 result is pushed as one Lua value, hence the return of 1.
			UnityEngine.Vector2 textRealWidthAndHeight = ((EmojiText.EmojiText)LuaInterface.ToLua.CheckObject<EmojiText.EmojiText>(L, 1)).GetTextRealWidthAndHeight();
			LuaInterface.ToLua.Push(L, textRealWidthAndHeight);
			result = 1;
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
			// Unity's overloaded == makes a destroyed component equal to null.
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
	private static int set_text(System.IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			EmojiText.EmojiText emojiText = (EmojiText.EmojiText)obj;
			// CheckString reads slot 2 as a string, raising a Lua error for values it cannot
			// accept.
			string text = LuaInterface.ToLua.CheckString(L, 2);
			emojiText.text = text;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index text on a nil value");
		}
		return result;
	}
}
